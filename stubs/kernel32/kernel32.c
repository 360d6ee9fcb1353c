/*
 * Stand-in on Linux for the Windows function GetVolumeInformation of kernel32.dll, with the
 * signature that Hss.Shared.Win32.UnsafeNativeMethods declares. HssShared.dll.config maps
 * kernel32.dll to this library under Mono.
 */
#include <sys/statvfs.h>

/* Fills the serial of the volume holding root (the current directory when root is null), its
   longest file name length and zero flags; returns nonzero on success. */
int GetVolumeInformation(const char *root, char *volumeName, int volumeNameLen, int *serial,
	int *maxFileNameLen, int *flags, char *fileSystemName, int fileSystemNameLen)
{
	struct statvfs volume;
	if (statvfs(root ? root : ".", &volume) != 0)
		return 0;
	if (volumeName && volumeNameLen > 0)
		volumeName[0] = '\0';
	if (fileSystemName && fileSystemNameLen > 0)
		fileSystemName[0] = '\0';
	*serial = (int)volume.f_fsid;
	*maxFileNameLen = (int)volume.f_namemax;
	*flags = 0;
	return 1;
}
