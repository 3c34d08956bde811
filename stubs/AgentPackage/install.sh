# Stand-in for the backup agent's install package: instead of installing the agent it records
# the install, with the installer switches it was given, in the target machine's folder.
echo "$(date '+%Y-%m-%d %H:%M:%S') agent installed with: $*" >> "${PUSH_MACHINE_ROOT:-.}/agent-installed.txt"
