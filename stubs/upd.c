/* Replacement for EvlaNiaUpd.dll, the update library. The maker's update servers can't be had:
 * a server folder (EVLANIA_UPDATE_SERVER) stands in for them, and a local store folder
 * (EVLANIA_STORE) keeps what the library remembers between starts. Both are read anew on every
 * call, so nothing but a running download lives only in memory.
 *
 * catalog.txt in the server folder, a record a line, fields split by '|', file names relative to
 * the server folder:
 *   model|<name>|<platform id>|<picture>
 *   firmware|<model name>|<firmware id>|<version>|<build>|<image file>
 *   program|<version>|<installer file>        the newest version of this program
 * The store:
 *   remembered.txt  serial|model|platform id|firmware|fw_ver|last check|result|new version|error
 *   monitored.txt   a monitored model name a line
 *   downloads/      downloaded firmware images     uploads/<model>/  imported images
 *   installers/     downloaded installers of this program
 * A firmware image starts with the stand-ins' header line: EVLANIA-IMAGE <platform id> <version> <build> */

#include <dirent.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define PROGRAM_VERSION "1.0.0"     /* the version of this program, as the real library knows it */

#define ERR_SERVER   -1      /* the server folder cannot be read */
#define ERR_UNKNOWN  -2      /* no such model, firmware or file */
#define ERR_STORE    -3      /* the local store cannot be written */
#define ERR_NOTRUN   -4      /* no download of that firmware is running */
#define ERR_CANCELED -5

typedef struct {
    uint32_t size, fs_ver, hw_ver, fw_ver;
    uint8_t fw_type; char reserved1[7];
    char platform_id[8], serial[20], platform_name[44], firmware[64];
    uint64_t sys_time; uint8_t tz; char reserved2[7]; uint64_t uptime, res_time[3];
    char reserved3[48];
} DeviceInfo;

typedef struct {
    uint32_t id[4], todo[4], done[4];
    int32_t StatusCode; uint32_t PercentBar; int32_t reserved[2];
    char MsgStr[960];
} ProgressStatus;

typedef struct { char Name[64], PngFilA[256], PngFileB[256]; } ModelInfo;
typedef struct { int32_t ErrorCode; char ErrorDesc[1020]; } ErrorInfo;
typedef struct {
    char Model[64], SerialNo[64], Firmware[64], FirmwareNew[64];
    uint64_t LastCheckTime; int32_t LastCheckResult; char ErrorDesc[128];
} RememberedInfo;
typedef struct {
    DeviceInfo dev; uint32_t OptionsFlag; int32_t StatusCode;
    char FirmwareVersion[64], FirmwareFile[256], ErrorDesc[128];
} FgtUpdateContext;
typedef struct {
    uint32_t PlatformId, Reserved, OptionsFlag; int32_t StatusCode;
    char Version[64], InstallerFile[256];
} FxpUpdateContext;

typedef void (*ProgressCallback)(ProgressStatus *);
typedef void (*ModelEnumCallback)(int count, int index, const char *name);
typedef void (*FirmwareEnumCallback)(int index, const char *id, const char *version, const char *build, const char *image);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* ---- folders and records ---- */

static int folder(char *out, size_t n, const char *var, const char *rel)
{
    const char *dir = getenv(var);
    if (!dir || !*dir)
        return -1;
    snprintf(out, n, "%s/%s", dir, rel);
    return 0;
}

static FILE *open_server(const char *rel)
{
    char p[1024];
    return folder(p, sizeof p, "EVLANIA_UPDATE_SERVER", rel) ? NULL : fopen(p, "r");
}

static int store_dir(char *out, size_t n, const char *rel)
{
    char *s;
    if (folder(out, n, "EVLANIA_STORE", rel))
        return -1;
    for (s = out + 1; *s; s++) {
        if (*s == '/') {
            *s = 0;
            mkdir(out, 0755);
            *s = '/';
        }
    }
    return mkdir(out, 0755) && errno != EEXIST ? -1 : 0;
}

static int store_file(char *out, size_t n, const char *rel)
{
    char dir[1024];
    if (store_dir(dir, sizeof dir, "."))
        return -1;
    return folder(out, n, "EVLANIA_STORE", rel);
}

/* Splits a line into at most max fields; returns how many there are. */
static int split(char *line, char **f, int max)
{
    int n = 0;
    line[strcspn(line, "\r\n")] = 0;
    while (n < max) {
        f[n++] = line;
        if (!(line = strchr(line, '|')))
            break;
        *line++ = 0;
    }
    return n;
}

static void copy(char *dst, size_t n, const char *src)
{
    snprintf(dst, n, "%s", src ? src : "");
}

#define COPY(dst, src) copy(dst, sizeof(dst), src)

/* ---- the catalogue ---- */

typedef struct { char name[64], platform[16], picture[256]; } Model;
typedef struct { char model[64], id[128], version[32], build[16], image[256]; } Release;

static int find_model(Model *m, const char *name, const char *platform)
{
    char line[1024], *f[4];
    FILE *fp = open_server("catalog.txt");
    int found = 0;
    if (!fp)
        return ERR_SERVER;
    while (!found && fgets(line, sizeof line, fp)) {
        if (split(line, f, 4) == 4 && !strcmp(f[0], "model")
            && ((name && !strcmp(f[1], name)) || (platform && !strcmp(f[2], platform)))) {
            COPY(m->name, f[1]); COPY(m->platform, f[2]); COPY(m->picture, f[3]);
            found = 1;
        }
    }
    fclose(fp);
    return found ? 0 : ERR_UNKNOWN;
}

/* Parses "5.0.2" and a build into a key that orders releases: major, minor, patch, build. */
static uint64_t version_key(const char *version, const char *build)
{
    unsigned a = 0, b = 0, c = 0;
    sscanf(version, "%u.%u.%u", &a, &b, &c);
    return ((uint64_t)a << 48) | ((uint64_t)b << 32) | ((uint64_t)c << 16) | (unsigned)atoi(build);
}

/* The releases of a model, newest first; returns how many, or ERR_SERVER. */
static int releases(const char *model, Release *out, int max)
{
    char line[1024], *f[6];
    int n = 0, i, j;
    FILE *fp = open_server("catalog.txt");
    if (!fp)
        return ERR_SERVER;
    while (n < max && fgets(line, sizeof line, fp)) {
        if (split(line, f, 6) == 6 && !strcmp(f[0], "firmware") && !strcmp(f[1], model)) {
            Release *r = &out[n++];
            COPY(r->model, f[1]); COPY(r->id, f[2]); COPY(r->version, f[3]); COPY(r->build, f[4]); COPY(r->image, f[5]);
        }
    }
    fclose(fp);
    for (i = 1; i < n; i++)
        for (j = i; j > 0 && version_key(out[j].version, out[j].build) > version_key(out[j - 1].version, out[j - 1].build); j--) {
            Release t = out[j]; out[j] = out[j - 1]; out[j - 1] = t;
        }
    return n;
}

static int find_release(const char *id, Release *r)
{
    char line[1024], *f[6];
    int found = 0;
    FILE *fp = open_server("catalog.txt");
    if (!fp)
        return ERR_SERVER;
    while (!found && fgets(line, sizeof line, fp)) {
        if (split(line, f, 6) == 6 && !strcmp(f[0], "firmware") && !strcmp(f[2], id)) {
            COPY(r->model, f[1]); COPY(r->id, f[2]); COPY(r->version, f[3]); COPY(r->build, f[4]); COPY(r->image, f[5]);
            found = 1;
        }
    }
    fclose(fp);
    return found ? 0 : ERR_UNKNOWN;
}

static const char *base_name(const char *path)
{
    const char *s = strrchr(path, '/');
    return s ? s + 1 : path;
}

static void download_path(char *out, size_t n, const Release *r)
{
    char rel[512];
    snprintf(rel, sizeof rel, "downloads/%s", base_name(r->image));
    folder(out, n, "EVLANIA_STORE", rel);
}

/* The model whose platform id the device has, or the device's own platform name. */
static void device_model(const DeviceInfo *d, char *out, size_t n)
{
    Model m;
    char pid[9];
    COPY(pid, d->platform_id);
    copy(out, n, find_model(&m, NULL, pid) == 0 ? m.name : d->platform_name);
}

/* The device's firmware against the newest release of its model: 1 and the version when newer,
 * 0 when up to date, or an error. fw_ver packs major << 24 | minor << 16 | build. */
static int newer_release(const DeviceInfo *d, Release *newest)
{
    char model[64];
    Release r[16];
    int n;
    unsigned major, minor, patch = 0;
    device_model(d, model, sizeof model);
    if ((n = releases(model, r, 16)) < 0)
        return n;
    if (n == 0)
        return 0;
    *newest = r[0];
    sscanf(r[0].version, "%u.%u.%u", &major, &minor, &patch);
    return ((major << 24) | (minor << 16) | ((unsigned)atoi(r[0].build) & 0xFFFF)) > d->fw_ver;
}

static const char *error_text(int err)
{
    switch (err) {
    case ERR_SERVER: return "Cannot read the update server folder";
    case ERR_UNKNOWN: return "The model, firmware or file is unknown";
    case ERR_STORE: return "Cannot write the local store";
    case ERR_NOTRUN: return "No download of this firmware is running";
    case ERR_CANCELED: return "The download was canceled";
    }
    return "Unknown error";
}

/* ---- files ---- */

/* Copies src to dst a slice at a time, as a download over the network arrives, calling step with
 * the bytes done; a partial file is removed when it fails or step asks to stop. */
static int copy_file(const char *src, const char *dst, int (*step)(void *, long, long), void *arg)
{
    FILE *in = fopen(src, "rb"), *out;
    char buf[4096];
    long total, done = 0, slice;
    int rc = 0;
    if (!in)
        return ERR_SERVER;
    if (!(out = fopen(dst, "wb"))) {
        fclose(in);
        return ERR_STORE;
    }
    fseek(in, 0, SEEK_END);
    total = ftell(in);
    fseek(in, 0, SEEK_SET);
    slice = total / 50 + 1;
    while (rc == 0 && done < total) {
        long end = done + slice;
        size_t k;
        while (done < end && (k = fread(buf, 1, end - done < (long)sizeof buf ? end - done : sizeof buf, in)) > 0) {
            if (fwrite(buf, 1, k, out) != k) {
                rc = ERR_STORE;
                break;
            }
            done += k;
        }
        if (ferror(in) || (feof(in) && done < total))
            rc = ERR_SERVER;
        if (rc == 0 && step)
            rc = step(arg, done, total);
        if (rc == 0 && step)
            usleep(80000);
    }
    fclose(in);
    if (fclose(out) && rc == 0)
        rc = ERR_STORE;
    if (rc)
        unlink(dst);
    return rc;
}

/* Reads the header of a stand-in image: platform id, version and build. */
static int image_header(const char *path, char *platform, char *version, char *build)
{
    char line[256];
    FILE *fp = fopen(path, "rb");
    int ok;
    if (!fp)
        return ERR_UNKNOWN;
    ok = fgets(line, sizeof line, fp) && sscanf(line, "EVLANIA-IMAGE %15s %31s %15s", platform, version, build) == 3;
    fclose(fp);
    return ok ? 0 : ERR_UNKNOWN;
}

/* ---- remembered devices ---- */

typedef struct {
    char serial[20], model[64], platform[16], firmware[64];
    unsigned fw_ver; long long checked; int result;
    char version[64], error[128];
} Remembered;

static int load_remembered(Remembered *list, int max)
{
    char p[1024], line[1024], *f[9];
    int n = 0;
    FILE *fp;
    if (folder(p, sizeof p, "EVLANIA_STORE", "remembered.txt") || !(fp = fopen(p, "r")))
        return 0;
    while (n < max && fgets(line, sizeof line, fp)) {
        if (split(line, f, 9) == 9) {
            Remembered *r = &list[n++];
            COPY(r->serial, f[0]); COPY(r->model, f[1]); COPY(r->platform, f[2]); COPY(r->firmware, f[3]);
            r->fw_ver = strtoul(f[4], NULL, 0); r->checked = atoll(f[5]); r->result = atoi(f[6]);
            COPY(r->version, f[7]); COPY(r->error, f[8]);
        }
    }
    fclose(fp);
    return n;
}

static int save_remembered(const Remembered *list, int n)
{
    char p[1024];
    int i;
    FILE *fp;
    if (store_file(p, sizeof p, "remembered.txt") || !(fp = fopen(p, "w")))
        return ERR_STORE;
    for (i = 0; i < n; i++) {
        const Remembered *r = &list[i];
        fprintf(fp, "%s|%s|%s|%s|0x%08x|%lld|%d|%s|%s\n", r->serial, r->model, r->platform, r->firmware,
                r->fw_ver, r->checked, r->result, r->version, r->error);
    }
    return fclose(fp) ? ERR_STORE : 0;
}

#define MAX_REMEMBERED 256

static int find_remembered(const Remembered *list, int n, const char *serial)
{
    int i;
    for (i = 0; i < n; i++)
        if (!strcmp(list[i].serial, serial))
            return i;
    return -1;
}

/* Checks one remembered device against the server and records the result. */
static void check_remembered(Remembered *r)
{
    DeviceInfo d;
    Release newest;
    int rc;
    memset(&d, 0, sizeof d);
    COPY(d.platform_id, r->platform);
    COPY(d.platform_name, r->model);
    d.fw_ver = r->fw_ver;
    rc = newer_release(&d, &newest);
    r->checked = time(NULL);
    r->result = rc < 0 ? -1 : 1;
    copy(r->version, sizeof r->version, rc == 1 ? newest.version : "");
    copy(r->error, sizeof r->error, rc < 0 ? error_text(rc) : "");
}

/* ---- exports ---- */

int FsupdInitialize(int hwnd) { (void)hwnd; return 0; }
int FsupdFxpAccessModule(unsigned tech) { (void)tech; return 0; }

int FsupdGetErrorInfo(int err, ErrorInfo *info)
{
    memset(info, 0, sizeof *info);
    info->ErrorCode = err;
    COPY(info->ErrorDesc, error_text(err));
    return 0;
}

int FsupdFgtModelEnum(int option, ModelEnumCallback cb)
{
    char names[256][64], line[1024], *f[4], p[1024];
    int n = 0, i;
    FILE *fp = option ? (folder(p, sizeof p, "EVLANIA_STORE", "monitored.txt") ? NULL : fopen(p, "r"))
                      : open_server("catalog.txt");
    if (!fp)
        return option ? 0 : ERR_SERVER;
    while (n < 256 && fgets(line, sizeof line, fp)) {
        if (option && split(line, f, 1) == 1 && *f[0])
            COPY(names[n++], f[0]);
        else if (!option && split(line, f, 4) == 4 && !strcmp(f[0], "model"))
            COPY(names[n++], f[1]);
    }
    fclose(fp);
    for (i = 0; i < n; i++)
        cb(n, i, names[i]);
    return n;
}

static int model_info(int rc, const Model *m, ModelInfo *info)
{
    char p[1024];
    memset(info, 0, sizeof *info);
    if (rc)
        return rc;
    COPY(info->Name, m->name);
    folder(p, sizeof p, "EVLANIA_UPDATE_SERVER", m->picture);
    COPY(info->PngFilA, p);
    COPY(info->PngFileB, p);
    return 0;
}

int FsupdFgtModelInfo(const char *name, ModelInfo *info)
{
    Model m;
    int rc = name[0] == '$' ? find_model(&m, NULL, name + 1) : find_model(&m, name, NULL);
    return model_info(rc, &m, info);
}

int FsupdFgtModelInfoByPlatformId(const char *platform, ModelInfo *info)
{
    Model m;
    return model_info(find_model(&m, NULL, platform), &m, info);
}

int FsupdFgtFirmwareMonitor(const char *model, int option)
{
    char names[256][64], line[1024], p[1024];
    int n = 0, i, rc = 0;
    FILE *fp;
    pthread_mutex_lock(&lock);
    if (store_file(p, sizeof p, "monitored.txt")) {
        pthread_mutex_unlock(&lock);
        return ERR_STORE;
    }
    if ((fp = fopen(p, "r"))) {
        while (n < 256 && fgets(line, sizeof line, fp)) {
            line[strcspn(line, "\r\n")] = 0;
            if (*line && strcmp(line, model))
                COPY(names[n++], line);
        }
        fclose(fp);
    }
    if (option == 0 && n < 256)
        COPY(names[n++], model);
    if (!(fp = fopen(p, "w")))
        rc = ERR_STORE;
    else {
        for (i = 0; i < n; i++)
            fprintf(fp, "%s\n", names[i]);
        if (fclose(fp))
            rc = ERR_STORE;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

/* serial "online": the model's releases, image file = where a download lands; "upload": the
 * imported images of the model; a device: its model's releases that are downloaded. */
int FsupdFgtFirmwareEnum(DeviceInfo *d, FirmwareEnumCallback cb)
{
    char model[64], p[1024], serial[21];
    Release r[64];
    int n, i, count = 0;
    COPY(serial, d->serial);
    if (!strcmp(serial, "upload")) {
        struct dirent *e;
        char dir[1024], rel[512], file[1280], pid[16], version[32], build[16];
        DIR *dp;
        COPY(model, d->platform_name);
        snprintf(rel, sizeof rel, "uploads/%s", model);
        if (folder(dir, sizeof dir, "EVLANIA_STORE", rel) || !(dp = opendir(dir)))
            return 0;
        while ((e = readdir(dp))) {
            if (e->d_name[0] == '.')
                continue;
            snprintf(file, sizeof file, "%s/%s", dir, e->d_name);
            if (image_header(file, pid, version, build)) {
                version[0] = build[0] = 0;
            }
            cb(count++, e->d_name, version, build, file);
        }
        closedir(dp);
        return count;
    }
    if (!strcmp(serial, "online"))
        COPY(model, d->platform_name);
    else
        device_model(d, model, sizeof model);
    if ((n = releases(model, r, 64)) < 0)
        return 0; /* callers take the answer as a count: an unreadable server lists none */
    for (i = 0; i < n; i++) {
        download_path(p, sizeof p, &r[i]);
        if (!strcmp(serial, "online") || access(p, F_OK) == 0)
            cb(count++, r[i].id, r[i].version, r[i].build, p);
    }
    return count;
}

/* option 0 imports a local image file into the model's list, 1 deletes it by its file name. */
int FsupdFgtFirmwareUpload(const char *model, const char *file, int option)
{
    char rel[512], dir[1024], dst[1280];
    int rc;
    snprintf(rel, sizeof rel, "uploads/%s", model);
    if (store_dir(dir, sizeof dir, rel))
        return ERR_STORE;
    snprintf(dst, sizeof dst, "%s/%s", dir, base_name(file));
    if (option == 1)
        return unlink(dst) ? ERR_UNKNOWN : 0;
    rc = copy_file(file, dst, NULL, NULL);
    return rc == ERR_SERVER ? ERR_UNKNOWN : rc;
}

/* ---- firmware downloads: a thread each, polled on 0..500 ---- */

typedef struct Download {
    struct Download *next;
    char id[128];
    int progress;       /* 0..500, or an error */
    int cancel;
    Release release;
} Download;

static Download *downloads;

static Download *find_download(const char *id)
{
    Download *d;
    for (d = downloads; d && strcmp(d->id, id); d = d->next)
        ;
    return d;
}

static int download_step(void *arg, long done, long total)
{
    Download *d = arg;
    int cancel;
    pthread_mutex_lock(&lock);
    if (!(cancel = d->cancel))
        d->progress = total ? (int)(done * 499 / total) : 0;
    pthread_mutex_unlock(&lock);
    return cancel ? ERR_CANCELED : 0;
}

static void *download_thread(void *arg)
{
    Download *d = arg;
    char src[1024], dst[1024], dir[1024];
    int rc = ERR_STORE;
    folder(src, sizeof src, "EVLANIA_UPDATE_SERVER", d->release.image);
    if (store_dir(dir, sizeof dir, "downloads") == 0) {
        download_path(dst, sizeof dst, &d->release);
        rc = copy_file(src, dst, download_step, d);
    }
    pthread_mutex_lock(&lock);
    d->progress = rc ? rc : 500;
    pthread_mutex_unlock(&lock);
    return NULL;
}

int FsupdFgtFirmwareDownload(const char *id, const char *serial, int option)
{
    Download *d;
    Release r;
    char p[1024];
    int rc = 0;
    pthread_t t;
    (void)serial;
    pthread_mutex_lock(&lock);
    d = find_download(id);
    switch (option) {
    case 0:
        if ((rc = find_release(id, &r)))
            break;
        if (!d) {
            d = calloc(1, sizeof *d);
            COPY(d->id, id);
            d->next = downloads;
            downloads = d;
        } else if (d->progress >= 0 && d->progress < 500) {
            break;      /* already running */
        }
        d->release = r;
        d->progress = 0;
        d->cancel = 0;
        if (pthread_create(&t, NULL, download_thread, d) == 0)
            pthread_detach(t);
        else
            rc = d->progress = ERR_STORE;
        break;
    case 1:
        rc = d ? d->progress : ERR_NOTRUN;
        break;
    case 2:
        if (d)
            d->cancel = 1;
        break;
    case 3:
        if ((rc = find_release(id, &r)) == 0) {
            download_path(p, sizeof p, &r);
            rc = unlink(p) ? ERR_UNKNOWN : 0;
        }
        break;
    }
    pthread_mutex_unlock(&lock);
    return rc;
}

/* ---- remembered devices ---- */

int FsupdFgtRememberDevice(DeviceInfo *d, int on)
{
    Remembered list[MAX_REMEMBERED];
    char serial[21];
    int n, i, rc;
    COPY(serial, d->serial);
    pthread_mutex_lock(&lock);
    n = load_remembered(list, MAX_REMEMBERED);
    i = find_remembered(list, n, serial);
    if (on && i < 0 && n < MAX_REMEMBERED) {
        Remembered *r = &list[n++];
        memset(r, 0, sizeof *r);
        COPY(r->serial, serial);
        device_model(d, r->model, sizeof r->model);
        COPY(r->platform, d->platform_id);
        COPY(r->firmware, d->firmware);
        r->fw_ver = d->fw_ver;
    } else if (!on && i >= 0) {
        list[i] = list[--n];
    }
    rc = save_remembered(list, n);
    pthread_mutex_unlock(&lock);
    return rc;
}

int FsupdFgtUnrememberDevice(const char *serial)
{
    DeviceInfo d;
    memset(&d, 0, sizeof d);
    COPY(d.serial, serial);
    return FsupdFgtRememberDevice(&d, 0);
}

int FsupdFgtIsRemembered(DeviceInfo *d)
{
    Remembered list[MAX_REMEMBERED];
    char serial[21];
    int n;
    COPY(serial, d->serial);
    pthread_mutex_lock(&lock);
    n = load_remembered(list, MAX_REMEMBERED);
    pthread_mutex_unlock(&lock);
    return find_remembered(list, n, serial) >= 0 ? 1 : 0;
}

/* Registration is an entitlement kept by the maker's servers: none can be had, so no device is
 * ever registered. */
int FsupdFgtIsRegistered(const char *serial) { (void)serial; return 0; }

static Remembered opened[MAX_REMEMBERED];
static int opened_count;

int FsupdFgtRememberedListOpen(void)
{
    pthread_mutex_lock(&lock);
    opened_count = load_remembered(opened, MAX_REMEMBERED);
    pthread_mutex_unlock(&lock);
    return opened_count;
}

int FsupdFgtRememberedListGetAt(int index, RememberedInfo *info)
{
    Remembered *r;
    if (index < 0 || index >= opened_count)
        return ERR_UNKNOWN;
    r = &opened[index];
    memset(info, 0, sizeof *info);
    COPY(info->Model, r->model); COPY(info->SerialNo, r->serial); COPY(info->Firmware, r->firmware);
    COPY(info->FirmwareNew, r->version); COPY(info->ErrorDesc, r->error);
    info->LastCheckTime = r->checked > 0 ? (uint64_t)r->checked : 0;
    info->LastCheckResult = r->result;
    return 0;
}

int FsupdFgtRememberedListClose(void)
{
    opened_count = 0;
    return 0;
}

/* ---- checking every remembered device in the background ---- */

static int check_all_done = 1;

static void *check_all_thread(void *arg)
{
    Remembered list[MAX_REMEMBERED];
    int n, i;
    (void)arg;
    pthread_mutex_lock(&lock);
    n = load_remembered(list, MAX_REMEMBERED);
    for (i = 0; i < n; i++)
        check_remembered(&list[i]);
    save_remembered(list, n);
    check_all_done = 1;
    pthread_mutex_unlock(&lock);
    return NULL;
}

int FsupdFgtCheckForUpdateAllStart(void)
{
    pthread_t t;
    pthread_mutex_lock(&lock);
    if (!check_all_done) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    check_all_done = 0;
    pthread_mutex_unlock(&lock);
    if (pthread_create(&t, NULL, check_all_thread, NULL)) {
        check_all_done = 1;
        return ERR_STORE;
    }
    pthread_detach(t);
    return 0;
}

int FsupdFgtCheckForUpdateAllDone(void)
{
    int done;
    pthread_mutex_lock(&lock);
    done = check_all_done;
    pthread_mutex_unlock(&lock);
    return done;
}

/* ---- one device's firmware ---- */

/* Checks the device, records the result when it is remembered, and says it in ErrorDesc. */
static int check_device(FgtUpdateContext *ctx, Release *newest)
{
    Remembered list[MAX_REMEMBERED];
    char serial[21];
    int rc = newer_release(&ctx->dev, newest), n, i;
    COPY(ctx->FirmwareVersion, rc == 1 ? newest->version : "");
    if (rc < 0)
        COPY(ctx->ErrorDesc, error_text(rc));
    else if (rc == 1)
        snprintf(ctx->ErrorDesc, sizeof ctx->ErrorDesc, "A new version of firmware (%s) is available.", newest->version);
    else
        COPY(ctx->ErrorDesc, "Your device firmware is up to date.");
    COPY(serial, ctx->dev.serial);
    pthread_mutex_lock(&lock);
    n = load_remembered(list, MAX_REMEMBERED);
    if ((i = find_remembered(list, n, serial)) >= 0) {
        COPY(list[i].firmware, ctx->dev.firmware); /* the attached device's current firmware */
        list[i].fw_ver = ctx->dev.fw_ver;
        check_remembered(&list[i]);
        save_remembered(list, n);
    }
    pthread_mutex_unlock(&lock);
    ctx->StatusCode = rc;
    return rc < 0 ? rc : 0;
}

typedef struct Check {
    struct Check *next;
    char serial[21];
    int done;
    FgtUpdateContext ctx;
} Check;

static Check *checks;

static void *check_thread(void *arg)
{
    Check *c = arg;
    Release newest;
    check_device(&c->ctx, &newest);
    pthread_mutex_lock(&lock);
    c->done = 1;
    pthread_mutex_unlock(&lock);
    return NULL;
}

int FsupdFgtStartCheckForUpdate(FgtUpdateContext *ctx)
{
    Check *c;
    pthread_t t;
    pthread_mutex_lock(&lock);
    for (c = checks; c && strncmp(c->serial, ctx->dev.serial, 20); c = c->next)
        ;
    if (c && !c->done) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    if (!c) {
        c = calloc(1, sizeof *c);
        COPY(c->serial, ctx->dev.serial);
        c->next = checks;
        checks = c;
    }
    c->done = 0;
    c->ctx = *ctx;
    pthread_mutex_unlock(&lock);
    if (pthread_create(&t, NULL, check_thread, c)) {
        c->done = 1;
        return ERR_STORE;
    }
    pthread_detach(t);
    return 0;
}

int FsupdFgtIsCheckForUpdateDone(FgtUpdateContext *ctx)
{
    Check *c;
    int done = 0;
    pthread_mutex_lock(&lock);
    for (c = checks; c && strncmp(c->serial, ctx->dev.serial, 20); c = c->next)
        ;
    if (c && c->done) {
        done = 1;
        COPY(ctx->FirmwareVersion, c->ctx.FirmwareVersion);
        COPY(ctx->ErrorDesc, c->ctx.ErrorDesc);
        ctx->StatusCode = c->ctx.StatusCode;
    }
    pthread_mutex_unlock(&lock);
    return done;
}

typedef struct { ProgressCallback cb; ProgressStatus *st; } Progress;

static int progress_step(void *arg, long done, long total)
{
    Progress *p = arg;
    p->st->todo[0] = (uint32_t)total;
    p->st->done[0] = (uint32_t)done;
    p->st->PercentBar = total ? (uint32_t)(done * 100 / total) : 0;
    if (p->cb)
        p->cb(p->st);
    return 0;
}

/* OptionsFlag 0 checks, 1 also downloads the newest release into the store. */
int FsupdFgtCheckForUpdate(FgtUpdateContext *ctx, ProgressCallback cb, ProgressStatus *st)
{
    Release newest;
    Progress p = { cb, st };
    char src[1024], dst[1024], dir[1024];
    int rc = check_device(ctx, &newest);
    if (rc || ctx->OptionsFlag != 1 || !ctx->FirmwareVersion[0])
        return rc;
    folder(src, sizeof src, "EVLANIA_UPDATE_SERVER", newest.image);
    if (store_dir(dir, sizeof dir, "downloads"))
        return ERR_STORE;
    download_path(dst, sizeof dst, &newest);
    if ((rc = copy_file(src, dst, progress_step, &p)))
        return rc;
    COPY(ctx->FirmwareFile, dst);
    return 0;
}

/* ---- this program ---- */

/* OptionsFlag 0 checks for a newer version of this program, 1 also downloads its installer into
 * the store. Version stays "" when there is none. */
int FsupdFxpCheckForUpdate(FxpUpdateContext *ctx, ProgressCallback cb, ProgressStatus *st)
{
    char line[1024], *f[3], version[64] = "", installer[256] = "", src[1024], dst[1280], dir[1024];
    Progress p = { cb, st };
    int rc;
    FILE *fp = open_server("catalog.txt");
    if (!fp)
        return ERR_SERVER;
    while (fgets(line, sizeof line, fp))
        if (split(line, f, 3) == 3 && !strcmp(f[0], "program")) {
            COPY(version, f[1]);
            COPY(installer, f[2]);
        }
    fclose(fp);
    COPY(ctx->Version, "");
    COPY(ctx->InstallerFile, "");
    if (!version[0] || version_key(version, "0") <= version_key(PROGRAM_VERSION, "0"))
        return 0;
    COPY(ctx->Version, version);
    if (ctx->OptionsFlag != 1)
        return 0;
    folder(src, sizeof src, "EVLANIA_UPDATE_SERVER", installer);
    if (store_dir(dir, sizeof dir, "installers"))
        return ERR_STORE;
    snprintf(dst, sizeof dst, "%s/%s", dir, base_name(installer));
    if ((rc = copy_file(src, dst, progress_step, &p)))
        return rc;
    COPY(ctx->InstallerFile, dst);
    return 0;
}
