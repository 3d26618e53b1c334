#!/bin/sh
# Stand-in for the phone's storage: makes the folder $1 the storage card. It puts the loader
# stand-in in the folder and in its Android subfolder, and points the SDMemory and moviNAND
# profile Folder values (HKEY_LOCAL_MACHINE, in Mono's registry at $MONO_REGISTRY_PATH) at it.
# The folder is kept without its leading "/", as the phone keeps "Storage Card".
set -e
dir=$(realpath -m "$1")
mkdir -p "$dir/Android"
cp "$(dirname "$0")/haret.exe" "$dir/"
cp "$(dirname "$0")/haret.exe" "$dir/Android/"
for profile in SDMemory moviNAND; do
	csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\System\\StorageManager\\Profiles\\$profile\", \"Folder\", @\"${dir#/}\");"
done
