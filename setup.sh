#!/bin/bash
# Installs what CalviVik needs from Debian's packages, then starts the FTP stand-in unless it is
# listening: Debian's pyftpdlib serving stubs/ftp on 127.0.0.1:2121, with the user and password
# that src/FTPFILE.cs sends.
cd "$(dirname "$0")"
packages="mono-complete xvfb xauth python3-pyftpdlib"
if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $packages || exit 1
fi
listening() { (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null; }
if ! listening; then
    setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -d stubs/ftp -u ftp_user -P '<FTP_PASSWORD>' >/dev/null 2>&1 &
    for i in $(seq 50); do listening && break; sleep 0.2; done
fi
