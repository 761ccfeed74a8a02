using System;
using System.Reflection;
using System.Windows.Forms;

namespace April.Common
{
    /// <summary>
    /// Creates and locates open forms, and broadcasts DTOEventArgs to every form created through
    /// ShowForm.
    /// </summary>
    public class FormMgr
    {
        /// <summary>
        /// Static multicast event: every form created by ShowForm stays subscribed until it is
        /// closed.
        /// </summary>
        private static event DTOEventHandler cDTOEvent;

        /// <summary>
        /// 폼을 생성한다.
        /// </summary>
        /// <param name="pFormName">호출하고자 하는 폼의 클래스 이름</param>
        /// <param name="pIsModal">호출하고자 하는 폼이 모달창인지의 여부</param>
        /// <param name="pMdiForm">폼을 (부모창이 Mdi일 경우) Mdi 자식창으로 표시하고싶을 경우</param>
        /// <param name="pEventArgs">폼에 이벤트를 넘겨주고 싶을 경우</param>
        /// <param name="pChildBorderStyle">자식창으로 표시될 경우 창의 테두리 Style</param>
        /// <param name="pChildDockStyle">자식창으로 표시될 경우 창의 Dock 모양</param>
        public static AprilFormBase ShowForm( string pFormName, bool pIsModal = false, AprilFormBase pMdiForm = null, DTOEventArgs pEventArgs = null, FormBorderStyle pChildBorderStyle = FormBorderStyle.None, DockStyle pChildDockStyle = DockStyle.Fill )
        {
            try
            {
                AprilFormBase newForm = null;

                // Only types in the assembly calling this method are searched, matched by simple
                // class name; with duplicate names, the last match wins.
                foreach (Type type in Assembly.GetCallingAssembly().GetTypes())
                {
                    if (type.Name.Equals(pFormName))
                    {
                        newForm = Activator.CreateInstance(type) as AprilFormBase;
                    }
                }

                if (newForm == null)
                    throw new Exception();

                // Subscribe before Send_DTO so the new form receives its own start-up message
                // along with every other subscriber.
                cDTOEvent += new DTOEventHandler(newForm.Received_DTO);
                // A closed form is taken off again, so it is neither kept alive nor sent messages.
                newForm.FormClosed += (sender, e) => cDTOEvent -= new DTOEventHandler(newForm.Received_DTO);

                if (pMdiForm != null)
                {
                    newForm.MdiParent   = pMdiForm;
                    newForm.FormBorderStyle = pChildBorderStyle;
                    newForm.Dock        = pChildDockStyle;
                }

                if (pEventArgs != null)
                    Send_DTO( pEventArgs );
                
                // ShowDialog blocks until the modal form closes; the form is returned only after
                // that.
                if (pIsModal)
                    newForm.ShowDialog();
                else
                    newForm.Show();

                return newForm;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// 호출되어있는 폼을 가져온다.
        /// </summary>
        public static AprilFormBase GetForm( string pFormName )
        {
            try
            {
                Form cForm = null;

                // Matches Form.Name, not the class name that ShowForm uses; if several match, the
                // last one is returned.
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name.Equals(pFormName))
                        cForm = form;
                }

                if (cForm == null)
                    throw new Exception();

                // A match that is not an AprilFormBase gives null instead of throwing.
                return cForm as AprilFormBase;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// 호출되어있는 폼이 열려있는지를 확인한다.
        /// </summary>
        public static bool IsFormOpened( string pFormName )
        {
            try
            {
                bool bIsOpened = false;

                foreach (Form form in Application.OpenForms)
                {
                    if (form.Name.Equals(pFormName))
                        bIsOpened = true;
                }

                return bIsOpened;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }

        /// <summary>
        /// 지원되는 방식: 폼에서 폼으로의 데이터 전송만 지원한다. 즉, 폼은 알지만, polymorphism에 의해 폼을 직접 선언/생성하여서 통신하는것은 불가능하다.
        /// UIComponent의 이벤트에 겹치는 이벤트 핸들러들(대리자)를 보낼 수 있지만, 폼 클래스의 이벤트는 이벤트핸들러 Args을 멤버로 가지고있지 않기 때문에 전송하지 못 한다.
        /// </summary>
        public static void Send_DTO( DTOEventArgs e )
        {
            try
            {
                // Handlers run synchronously in subscription order; a handler's exception is
                // logged and the remaining forms still receive the message.
                if (cDTOEvent != null)
                    foreach (DTOEventHandler cHandler in cDTOEvent.GetInvocationList())
                        try { cHandler( e ); }
                        catch (Exception err) { LogMgr.Write( AprCommon.DataLinkObject, err ); }
            }
            catch (Exception err)
            {
                LogMgr.Write( AprCommon.DataLinkObject, err );
            }
        }

        /// <summary>
        /// 호출되어있는 폼 중, Mdi인 폼을 가져온다. 단, 자식 Mdi 폼(Mdi 폼의 자식폼은 Mdi 폼이 불가능하다)은 제외한다.
        /// </summary>
        public static AprilFormBase GetMdi()
        {
            try
            {
                Form cForm = null;

                foreach (Form form in Application.OpenForms)
                {
                    if (form.IsMdiContainer)
                        cForm = form;
                }

                // Returns the last open MDI container, or null when there is none.
                return cForm as AprilFormBase;
            }
            catch (Exception e)
            {
                LogMgr.Write(AprCommon.DataLinkObject, e);
                throw e;
            }
        }
    }
}
