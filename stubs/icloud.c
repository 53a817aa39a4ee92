/* Stand-in for the native iCloud component: login and backup list as COM objects. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#pragma GCC visibility push(hidden)
#define CALL(object, slot, ...) ((int (*)())(object)->vtable[slot])(object, ##__VA_ARGS__)
#define IUNKNOWN QueryInterface, AddRef, Release
typedef uint16_t *BSTR;
typedef struct { void **vtable; int id, complete; char *deviceName, *systemVersion, *backupTime; uint64_t size; } Object;

int QueryInterface(Object *self, void *iid, Object **object) { *object = self; return 0; }
int AddRef(Object *self) { return 1; }
int Release(Object *self) { return 1; }

BSTR Bstr(char *text)
{
    uint32_t length = strlen(text), *bstr = malloc(4 + 2 * length + 2);
    *bstr = 2 * length;
    for (uint32_t i = 0; i <= length; i++)
        ((BSTR)(bstr + 1))[i] = text[i];
    return (BSTR)(bstr + 1);
}

Object *loginDelegate;
int SetLoginDelegate(Object *self, Object *delegate) { loginDelegate = delegate; return 0; }

int LoginICloud(Object *self, BSTR userID, BSTR password)
{
    if (userID && *userID && password && *password)
        return CALL(loginDelegate, 3);
    CALL(loginDelegate, 4, 1);
    return 0x80004005;
}

int GetSnapshotID(Object *s) { return s->id; }
BSTR GetDeviceName(Object *s) { return Bstr(s->deviceName); }
BSTR GetSystemVersion(Object *s) { return Bstr(s->systemVersion); }
uint64_t GetSnapshotSize(Object *s) { return s->size; }
BSTR GetBackupTime(Object *s) { return Bstr(s->backupTime); }
int IsCompleteBackup(Object *s) { return s->complete; }
void *snapshotVtable[] = { IUNKNOWN, GetSnapshotID, GetDeviceName, GetSystemVersion, GetSnapshotSize,
    GetBackupTime, IsCompleteBackup };
Object snapshots[] = { { snapshotVtable, 1, 1, "iPhone", "17.2", "2026-12-01 10:00", UINT64_MAX },
    { snapshotVtable, 2, 0, "iPad", "16.1", "2026-11-30 09:30", 2048 } };

int GetCount(Object *self) { return 2; }
int GetItem(Object *self, int index, Object **item)
{
    if (index < 0 || index > 1)
        return 0x80070057;
    *item = &snapshots[index];
    return 0;
}

Object snapshotInfos = { (void *[]){ IUNKNOWN, GetCount, GetItem } };
Object logIn = { (void *[]){ IUNKNOWN, SetLoginDelegate, LoginICloud } };
#pragma GCC visibility pop
Object *CreateLogInICloud() { return &logIn; }

int GetICloudInfo(Object *delegate, void (*release)(Object *), Object **infos)
{
    CALL(delegate, 3);
    CALL(delegate, 5, 50);
    CALL(delegate, 5, 100);
    CALL(delegate, 4);
    *infos = &snapshotInfos;
    release(delegate);
    return 0;
}
