#!/bin/sh
# A setting for the stand-in web server (stubs/server.py): points the names that NetMgr uses at
# this machine, once. 131.107.255.255 is only compared by NetMgr.InternetConnected, never contacted.
grep -q " www.msftncsi.com" /etc/hosts || echo "127.0.0.1 www.msftncsi.com checkip.dyndns.org" >> /etc/hosts
grep -q " dns.msftncsi.com" /etc/hosts || echo "131.107.255.255 dns.msftncsi.com" >> /etc/hosts
