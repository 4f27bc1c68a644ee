#!/bin/sh
# Stand-in for a terminal's SFTP service (port 22) that FTPCommon.DownloadLogFileFTP fetches
# gzip logs from. It is Debian's real OpenSSH sshd, run as a separate daemon with its own config,
# host key and pid file in a run folder (the machine's own sshd and its config are not touched),
# listening on a loopback address and offering only aes256-ctr and hmac-sha2-512 as the terminal does.
# The SFTP user is chrooted (internal-sftp) into /run/supervisiontool-sftp (<run>/root links to it), which holds the terminal's absolute
# log folders: /var/log/device_check/ (IX-MV7) and /home/root/valbeto/ (other device types).
# Put a log there as <run>/root/home/root/valbeto/<name>.gz to serve it.
# Logins: password, or the key <run>/id_rsa (PEM RSA, passphrase YOUR_KEY_PASSPHRASE as FTPCommon
# names it; copy it beside the exe for key login).
# Usage: sftp_server.sh start|stop   (as root; needs openssh-server)
# sshd reads the authorized keys as the login user, who may not enter the checkout's folders, so
# they are kept in <chroot>-keys under /run too.
# Environment: SFTP_RUN (run folder, default <repo>/run/sftp), SFTP_CHROOT, SFTP_ADDR (default 127.0.0.21),
#              SFTP_PORT (default 22), SFTP_USER (default sftplog), SFTP_PASS (default sftp-pass).
set -e
umask 022
REPO=$(cd "$(dirname "$0")/.." && pwd)
RUN=${SFTP_RUN:-$REPO/run/sftp}
CHROOT=${SFTP_CHROOT:-/run/supervisiontool-sftp}
KEYS=$CHROOT-keys
ADDR=${SFTP_ADDR:-127.0.0.21}
PORT=${SFTP_PORT:-22}
USER_NAME=${SFTP_USER:-sftplog}
PASS=${SFTP_PASS:-sftp-pass}

stop() {
    if [ -f "$RUN/sshd.pid" ]; then
        pid=$(cat "$RUN/sshd.pid")
        kill "$pid" 2>/dev/null || true
        i=0
        while kill -0 "$pid" 2>/dev/null && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
        rm -f "$RUN/sshd.pid"
    fi
    if id "$USER_NAME" >/dev/null 2>&1; then userdel "$USER_NAME" 2>/dev/null || true; fi
    rm -rf "$KEYS"
}

case "$1" in
start)
    [ -x /usr/sbin/sshd ] || { apt-get install -y openssh-server >/dev/null || { apt-get update >/dev/null && apt-get install -y openssh-server >/dev/null; }; }
    stop
    mkdir -p "$RUN" /run/sshd
    RUN=$(cd "$RUN" && pwd)
    chmod 755 "$RUN"
    # ChrootDirectory: every folder up to the chroot must be root-owned and not group/other writable,
    # which a run folder under /tmp is not; so the chroot is made under /run and <run>/root links to it.
    mkdir -p "$CHROOT/var/log/device_check" "$CHROOT/home/root/valbeto"
    chown -R root:root "$CHROOT"
    chmod -R go-w "$CHROOT"
    [ -L "$RUN/root" ] || rm -rf "$RUN/root"
    ln -sfn "$CHROOT" "$RUN/root"
    useradd -M -d / -s /usr/sbin/nologin "$USER_NAME"
    echo "$USER_NAME:$PASS" | chpasswd
    [ -f "$RUN/ssh_host_ed25519_key" ] || ssh-keygen -q -t ed25519 -N '' -f "$RUN/ssh_host_ed25519_key"
    # SSH.NET 2020.0.2 reads PEM RSA keys and signs with ssh-rsa.
    [ -f "$RUN/id_rsa" ] || ssh-keygen -q -t rsa -b 2048 -m PEM -N YOUR_KEY_PASSPHRASE -f "$RUN/id_rsa"
    mkdir -p "$KEYS"
    cp "$RUN/id_rsa.pub" "$KEYS/$USER_NAME"
    cat > "$RUN/sshd_config" <<EOF
ListenAddress $ADDR:$PORT
HostKey $RUN/ssh_host_ed25519_key
PidFile $RUN/sshd.pid
AuthorizedKeysFile $KEYS/%u
StrictModes no
UsePAM no
PasswordAuthentication yes
KbdInteractiveAuthentication no
PubkeyAuthentication yes
PubkeyAcceptedAlgorithms +ssh-rsa
Ciphers aes256-ctr
MACs hmac-sha2-512
AllowUsers $USER_NAME
Subsystem sftp internal-sftp
ChrootDirectory $CHROOT
ForceCommand internal-sftp
AllowTcpForwarding no
X11Forwarding no
LogLevel VERBOSE
EOF
    /usr/sbin/sshd -t -f "$RUN/sshd_config"
    /usr/sbin/sshd -f "$RUN/sshd_config" -E "$RUN/sshd.log"
    i=0
    while [ ! -s "$RUN/sshd.pid" ] && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
    [ -s "$RUN/sshd.pid" ] || { cat "$RUN/sshd.log" >&2; exit 1; }
    echo "sftp stand-in on $ADDR:$PORT, user $USER_NAME, chroot $RUN/root, key $RUN/id_rsa"
    ;;
stop)
    stop
    ;;
*)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
