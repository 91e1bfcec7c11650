/*
 * Stand-in for dravaTixAdvance.dll, the controller maker's native library, and for the controller
 * (or USB adapter) behind it. No such device or library can be had here, so the program's build
 * compiles this file into libdravaTixAdvance.so, the name Mono probes for the import, next to
 * Advance.exe. It exports every function the program imports from the library.
 *
 * The attached device is described by the text file named in the environment variable
 * DRAVATIX_DEVICE (see samples/ and README.md, "Controller stand-in"). The file is read again at
 * each call, so editing, swapping or removing it plugs, swaps or unplugs the device; no variable or
 * no file means no device. What the program writes to the device (each record, the adapter's slot,
 * platform, last pad and light bar, the firmware image's version) is kept in files named
 * "<description>.<pid>.<what>" beside the description, so a restart reads it back. Before any
 * write a record reads as all zero, and the old SN30 Pro+ firmware reports no profile stored (a
 * macro count of 255), as ConfidentialData.Readconfigure expects.
 *
 * HID exchanges are 64-byte reports: a write of 0x81 0x05 0x00 <command> queues the reply that the
 * next ReadHidData/ReadHidAdvance returns (0 when a report arrived, 1 when none is waiting):
 * 0x01 version {02 01 verLo verHi beta flags}, 0x10 report switch {02 11 01}, 0x20 input report
 * {02 21 dpadX dpadY LX LY RX RY RT LT}, 0x30 mode switch {02 31 01; the SN30 Pro+ keeps the
 * mode in its record}, 0x36 calibration start {02 37 01}, 0x38 calibration done {02 39 01, or 00
 * when none was started}.
 *
 * The records are the C# structs (src/Advances) in sequential layout with default packing; their
 * sizes are checked below against Marshal.SizeOf. Records passed by value arrive as by-value
 * structs, as Mono passes them.
 */
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef struct { uint8_t start_value, end_value; } action_range_t;
typedef struct { uint32_t flag; float zoom_out[2]; } rumble_params_record_t;
typedef struct { uint32_t flag; action_range_t range[2]; } joy_params_record_t; /* and trigger_params_record_t */
typedef struct { uint32_t flag, featrue; } joy_trigger_special_feature_t;
typedef struct { uint8_t name[32]; } config_file_name_t;
typedef struct { uint32_t flag; uint32_t key[18]; } mode_map_key_record_t;
typedef struct { uint32_t flag; uint32_t key[20]; } mode_map_key_record_t_Pro2;
typedef struct
{
    uint32_t key_map;
    uint16_t interval_time_index[18];
    uint16_t key_index[18];
    uint8_t max_index;
} macro_key_record_t;
typedef struct
{
    uint32_t key_map;
    uint16_t interval_time_index[18];
    uint16_t key_index[18];
    uint8_t digtal_joy[18];
    uint8_t max_index;
} macro_key_record_t_Pro2;
typedef struct { uint32_t flag; uint8_t total_cnt; macro_key_record_t record[4]; } macro_fun_record_t;
typedef struct { uint32_t flag; uint8_t total_cnt; macro_key_record_t_Pro2 record[4]; } macro_fun_record_t_Pro2;

/* SN30 Pro+ from firmware 3.03 (SN30PlusAdvance): one set per platform mode. */
typedef struct
{
    uint32_t flag, gamepad_mode, reverse[2];
    config_file_name_t file_name[4];
    rumble_params_record_t rumble[4];
    joy_params_record_t joystick[4], trigger[4];
    joy_trigger_special_feature_t special_feature[4];
    mode_map_key_record_t map_key[4];
    macro_fun_record_t macro_fun[2], other_macro_fun[2];
} new_user_custom_info_record_t;

/* Xcloud (XcloudAdvance). */
typedef struct
{
    uint32_t flag;
    uint8_t file_name[32];
    uint16_t data_len;
    mode_map_key_record_t map_key;
    rumble_params_record_t rumble;
    joy_params_record_t joystick, trigger;
    macro_fun_record_t macro_fun;
    joy_trigger_special_feature_t special_feature;
} xcloud_custom_info_record_t;

/* Arcade stick (ArcadeStickAdvance): one record per platform. */
typedef struct { uint32_t flag; uint8_t total_cnt; macro_key_record_t record[2]; } macro_fun_record_t_ArcadeStick;
typedef struct
{
    uint32_t flag;
    uint8_t file_name[32];
    mode_map_key_record_t map_key;
    macro_fun_record_t_ArcadeStick macro_fun;
} user_custom_info_record_t_ArcadeStick;
typedef struct { uint8_t platform; user_custom_info_record_t_ArcadeStick record[2]; } custom_config_record_t_ArcadeStick;

/* USB adapter (UltmateAdvance): the header and the record of the current slot. */
typedef struct
{
    uint32_t flag;
    uint16_t data_len, reserve0;
    uint8_t file_name[32];
    macro_fun_record_t_Pro2 macro_fun;
    mode_map_key_record_t map_key;
    rumble_params_record_t rumble;
    joy_params_record_t joystick, trigger;
    joy_trigger_special_feature_t special_feature;
    uint32_t ps4bar;
    uint8_t reserve1[4];
} new_user_custom_info_record_t_new;
typedef struct
{
    uint16_t crc;
    uint8_t gamepad_type, cur_record_index, platform, macro_fun_modified_flag, reserve[2];
    new_user_custom_info_record_t_new record;
} ultimate_adator_info_record_t_new;
typedef struct
{
    uint8_t gamepad_type_connecting, gamepad_type_lastconnect, platform, lastPlatform;
    uint8_t isAdvancedmode, isEnableAdvanced;
} ConnectStatus;

/* Ultimate PC, Pro2, Ultimate 2.4G and BT (custom_config_record_t of each): three slots. */
typedef struct
{
    uint32_t flag[3], crc_value;
    uint16_t gamepad_mode, cur_slot;
    config_file_name_t file_name[3];
    rumble_params_record_t rumble[3];
    joy_params_record_t joystick[3], trigger[3];
    joy_trigger_special_feature_t special_feature[3];
    mode_map_key_record_t_Pro2 map_key[3];
    macro_fun_record_t_Pro2 macro_fun[3];
} custom_config_record_t;

/* SN30 Pro+ up to firmware 3.02 (ConfidentialData): a macro as start passes it, and what is kept. */
typedef struct
{
    uint32_t key_map;
    uint8_t interval_time_index;
    uint32_t key_index[18];
    uint8_t max_index;
} old_macro_key_record_t;
typedef struct
{
    uint32_t switch_map[18], xinput_map[18];
    float rumble[2];
    int32_t range[8], macro_index, macro_total;
    old_macro_key_record_t macro[4];
    uint32_t special_feature;
    uint8_t file_name[32];
} old_config_t;

_Static_assert(sizeof(macro_key_record_t) == 80 && sizeof(macro_key_record_t_Pro2) == 96, "macro");
_Static_assert(sizeof(macro_fun_record_t) == 328 && sizeof(macro_fun_record_t_Pro2) == 392, "macro_fun");
_Static_assert(sizeof(new_user_custom_info_record_t) == 1904, "SN30Plus");
_Static_assert(sizeof(xcloud_custom_info_record_t) == 480, "Xcloud");
_Static_assert(sizeof(custom_config_record_t_ArcadeStick) == 564, "ArcadeStick");
_Static_assert(sizeof(ultimate_adator_info_record_t_new) == 560, "USB adapter");
_Static_assert(sizeof(ConnectStatus) == 6, "ConnectStatus");
_Static_assert(sizeof(custom_config_record_t) == 1652, "three slots");
_Static_assert(sizeof(old_macro_key_record_t) == 84, "old macro");

/* The described device. */
typedef struct
{
    char path[4000];
    uint64_t mtime;
    unsigned vid, pid, version, beta, flags, xcloud_flag;
    unsigned pad, lastpad, platform, lastplatform;
    uint8_t input[8]; /* dpad X, dpad Y, LX, LY, RX, RY, RT, LT */
} device_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned open_vid, open_pid;
static uint8_t reply[64];
static int has_reply, calibrating;

static const char *pad_names[] = { "none", "ds4", "ps4", "switchpro", "xboxone", "ps5", "xboxseries", NULL };
static const unsigned pad_values[] = { 0, 0x0b, 0x0b, 0x0f, 0x10, 0x17, 0x18 };
static const char *platform_names[] = { "switch", "windows", "mac", "android", "default", "unset", NULL };
static const unsigned platform_values[] = { 0, 1, 2, 3, 0xfe, 0xff };

/* A name from the list, or a number (0x for hex). */
static unsigned named(const char *v, const char **names, const unsigned *values)
{
    for (int i = 0; names[i]; i++)
        if (strcmp(v, names[i]) == 0)
            return values[i];
    return (unsigned)strtoul(v, NULL, 0);
}

/* Reads the description; 0 when none is there. */
static int describe(device_t *d)
{
    memset(d, 0, sizeof *d);
    d->vid = 0x2dc8;
    d->platform = d->lastplatform = 0xff;
    d->input[2] = d->input[3] = d->input[4] = d->input[5] = 127;
    const char *path = getenv("DRAVATIX_DEVICE");
    struct stat st;
    FILE *f;
    if (!path || !*path || strlen(path) >= sizeof d->path || stat(path, &st) != 0 || !(f = fopen(path, "r")))
        return 0;
    strcpy(d->path, path);
    d->mtime = (uint64_t)st.st_mtim.tv_sec * 1000000000u + (uint64_t)st.st_mtim.tv_nsec;
    static const char *inputs[] = { "lx", "ly", "rx", "ry", "rt", "lt" };
    char line[256], key[64], value[128];
    while (fgets(line, sizeof line, f))
    {
        char *hash = strchr(line, '#');
        if (hash)
            *hash = 0;
        char *eq = strchr(line, '=');
        if (!eq || sscanf(line, " %63[A-Za-z]", key) != 1)
            continue;
        value[0] = 0;
        sscanf(eq + 1, " %127[^\r\n]", value);
        for (char *e = value + strlen(value); e > value && (e[-1] == ' ' || e[-1] == '\t'); )
            *--e = 0;
        if (strcmp(key, "pid") == 0)
            d->pid = (unsigned)strtoul(value, NULL, 16);
        else if (strcmp(key, "vid") == 0)
            d->vid = (unsigned)strtoul(value, NULL, 16);
        else if (strcmp(key, "version") == 0)
            d->version = (unsigned)(strtod(value, NULL) * 100 + 0.5);
        else if (strcmp(key, "beta") == 0)
            d->beta = (unsigned)strtoul(value, NULL, 0);
        else if (strcmp(key, "idle") == 0)
            d->flags = strtoul(value, NULL, 0) ? 0x80 : 0;
        else if (strcmp(key, "flag") == 0)
            d->xcloud_flag = (unsigned)strtoul(value, NULL, 0);
        else if (strcmp(key, "pad") == 0)
            d->pad = named(value, pad_names, pad_values);
        else if (strcmp(key, "lastpad") == 0)
            d->lastpad = named(value, pad_names, pad_values);
        else if (strcmp(key, "platform") == 0)
            d->platform = named(value, platform_names, platform_values);
        else if (strcmp(key, "lastplatform") == 0)
            d->lastplatform = named(value, platform_names, platform_values);
        else if (strcmp(key, "dpad") == 0)
        {
            /* The bits ControllerSTICKSView reads: X 128 left, 64 right; Y 1 down, 2 up. */
            d->input[0] = (strstr(value, "left") ? 128 : 0) | (strstr(value, "right") ? 64 : 0);
            d->input[1] = (strstr(value, "down") ? 1 : 0) | (strstr(value, "up") ? 2 : 0);
        }
        else
            for (int i = 0; i < 6; i++)
                if (strcmp(key, inputs[i]) == 0)
                    d->input[2 + i] = (uint8_t)strtoul(value, NULL, 0);
    }
    fclose(f);
    return d->pid != 0;
}

/* The opened device while it is still the one described, and one of the given PIDs (0 ends). */
static int attached(device_t *d, const unsigned *pids)
{
    if (!describe(d) || d->vid != open_vid || d->pid != open_pid)
        return 0;
    if (!pids)
        return 1;
    for (; *pids; pids++)
        if (*pids == d->pid)
            return 1;
    return 0;
}

static const unsigned SN30PLUS[] = { 0x6002, 0 }, XCLOUD[] = { 0x2100, 0x2101, 0 };
static const unsigned ARCADE[] = { 0x901a, 0 }, ADAPTER[] = { 0x3100, 0x3105, 0 }, ULTIMATE_PC[] = { 0x3011, 0 };

static void file_of(const device_t *d, const char *what, char *out)
{
    snprintf(out, 4096, "%s.%04x.%s", d->path, d->pid, what);
}

/* Loads what was kept; the buffer is left zeroed and 0 returned when nothing was written yet. */
static int load(const device_t *d, const char *what, void *buf, size_t size)
{
    char name[4096];
    file_of(d, what, name);
    memset(buf, 0, size);
    FILE *f = fopen(name, "rb");
    if (!f)
        return 0;
    size_t n = fread(buf, 1, size, f);
    fclose(f);
    if (n != size)
        memset(buf, 0, size);
    return n == size;
}

static int save(const device_t *d, const char *what, const void *buf, size_t size)
{
    char name[4096];
    file_of(d, what, name);
    FILE *f = fopen(name, "wb");
    if (!f)
        return 0;
    int ok = fwrite(buf, 1, size, f) == size;
    return fclose(f) == 0 && ok;
}

/* The device's small state, "key = value" lines in <description>.<pid>.state. */
#define STATE_MAX 16
typedef struct { char key[32]; unsigned long long value; } state_entry_t;

static int state_read(const device_t *d, state_entry_t *s)
{
    char name[4096], line[128];
    int n = 0;
    file_of(d, "state", name);
    FILE *f = fopen(name, "r");
    if (!f)
        return 0;
    while (n < STATE_MAX && fgets(line, sizeof line, f))
        if (sscanf(line, " %31[a-z] = %llu", s[n].key, &s[n].value) == 2)
            n++;
    fclose(f);
    return n;
}

static unsigned long long state_get(const device_t *d, const char *key, unsigned long long fallback)
{
    state_entry_t s[STATE_MAX];
    int n = state_read(d, s);
    for (int i = 0; i < n; i++)
        if (strcmp(s[i].key, key) == 0)
            return s[i].value;
    return fallback;
}

static void state_set(const device_t *d, const char *key, unsigned long long value)
{
    state_entry_t s[STATE_MAX];
    char name[4096];
    int n = state_read(d, s), i = 0;
    while (i < n && strcmp(s[i].key, key) != 0)
        i++;
    if (i == STATE_MAX)
        return;
    snprintf(s[i].key, sizeof s[i].key, "%s", key);
    s[i].value = value;
    if (i == n)
        n++;
    file_of(d, "state", name);
    FILE *f = fopen(name, "w");
    if (!f)
        return;
    for (i = 0; i < n; i++)
        fprintf(f, "%s = %llu\n", s[i].key, s[i].value);
    fclose(f);
}

/* ANSI (IBM) CRC-16: polynomial 0x8005 reflected (0xA001), initial value 0. */
static uint16_t crc16(uint16_t crc, const void *data, size_t size)
{
    const uint8_t *p = data;
    while (size--)
    {
        crc ^= *p++;
        for (int i = 0; i < 8; i++)
            crc = (crc & 1) ? (uint16_t)((crc >> 1) ^ 0xA001) : (uint16_t)(crc >> 1);
    }
    return crc;
}

/* Zeroes the padding of Pro2 macros, which the marshaler leaves as it finds it. */
static void clean_macros(macro_fun_record_t_Pro2 *m)
{
    memset((uint8_t *)m + 5, 0, 3);
    for (int i = 0; i < 4; i++)
        ((uint8_t *)&m->record[i])[sizeof m->record[i] - 1] = 0;
}

/* The CRC of a three-slot record covers all of it but its own crc_value. */
static uint16_t crc_config(custom_config_record_t r)
{
    for (int i = 0; i < 3; i++)
        clean_macros(&r.macro_fun[i]);
    uint16_t crc = crc16(0, &r, offsetof(custom_config_record_t, crc_value));
    return crc16(crc, &r.gamepad_mode, sizeof r - offsetof(custom_config_record_t, gamepad_mode));
}

/* ---- finding, opening and the HID exchanges ---- */

int findHidDevice(uint16_t vid, uint16_t pid)
{
    device_t d;
    return describe(&d) && d.vid == vid && d.pid == pid;
}

int openHidDevice(uint16_t vid, uint16_t pid)
{
    pthread_mutex_lock(&lock);
    int found = findHidDevice(vid, pid);
    if (!found || vid != open_vid || pid != open_pid)
        has_reply = calibrating = 0;
    open_vid = found ? vid : 0;
    open_pid = found ? pid : 0;
    pthread_mutex_unlock(&lock);
    return found;
}

uint32_t WriteHidData(const uint8_t *data, uint32_t length)
{
    device_t d;
    pthread_mutex_lock(&lock);
    if (!attached(&d, NULL))
    {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    uint8_t command = length >= 4 && data[0] == 0x81 && data[1] == 0x05 && data[2] == 0x00 ? data[3] : 0;
    uint8_t argument = length >= 5 ? data[4] : 0;
    memset(reply, 0, sizeof reply);
    reply[0] = 0x02;
    reply[1] = (uint8_t)(command == 0x01 ? 0x01 : command + 1);
    reply[2] = 0x01;
    has_reply = 1;
    if (command == 0x01)
    {
        uint8_t image[4];
        if (load(&d, "firmware", image, 4))
            memcpy(reply + 2, image, 4);
        else
        {
            reply[2] = (uint8_t)d.version;
            reply[3] = (uint8_t)(d.version >> 8);
            reply[4] = (uint8_t)d.beta;
            reply[5] = (uint8_t)d.flags;
        }
    }
    else if (command == 0x20)
        memcpy(reply + 2, d.input, sizeof d.input);
    else if (command == 0x30)
    {
        /* The SN30 Pro+ keeps the mode it runs in in its record: type 1 D-input, 2 X-input, 3 Mac
           and 4 Switch are GAMEPAD_MODE 1, 3, 2 and 0. */
        static const uint32_t modes[] = { 0, 1, 3, 2, 0 };
        new_user_custom_info_record_t r;
        state_set(&d, "mode", argument);
        if (d.pid == 0x6002 && argument >= 1 && argument <= 4)
        {
            load(&d, "sn30plus", &r, sizeof r);
            r.gamepad_mode = modes[argument];
            save(&d, "sn30plus", &r, sizeof r);
        }
    }
    else if (command == 0x36)
        calibrating = argument != 0x01; /* Ultimate PC ends calibration with 0x36 0x01 */
    else if (command == 0x38)
    {
        reply[2] = (uint8_t)calibrating;
        calibrating = 0;
    }
    else if (command != 0x10)
        has_reply = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

uint32_t ReadHidData(uint8_t *data, uint32_t length)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = has_reply && attached(&d, NULL);
    if (ok)
        memcpy(data, reply, length < 64 ? length : 64);
    has_reply = 0;
    pthread_mutex_unlock(&lock);
    return ok ? 0 : 1;
}

uint32_t ReadHidAdvance(uint8_t *data, uint32_t length)
{
    return ReadHidData(data, length);
}

/* The firmware image's first 4 bytes are the version block the version query answers with. */
int updateFirmware(const uint8_t *data, uint32_t length)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = length >= 4 && attached(&d, NULL) && save(&d, "firmware", data, 4);
    pthread_mutex_unlock(&lock);
    return ok;
}

void setGaempadType(int gamepadType)
{
    (void)gamepadType;
}

uint32_t readXcloudFlag(void)
{
    device_t d;
    pthread_mutex_lock(&lock);
    uint32_t flag = attached(&d, NULL) ? d.xcloud_flag : 0;
    pthread_mutex_unlock(&lock);
    return flag;
}

/* ---- records ---- */

static int record(const unsigned *pids, const char *what, void *rec, size_t size, int write)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, pids);
    if (ok && write)
        ok = save(&d, what, rec, size);
    else if (ok)
        load(&d, what, rec, size);
    pthread_mutex_unlock(&lock);
    return ok;
}

int readNewSN30Plus(new_user_custom_info_record_t *r) { return record(SN30PLUS, "sn30plus", r, sizeof *r, 0); }
int writeNewSN30Plus(new_user_custom_info_record_t r) { return record(SN30PLUS, "sn30plus", &r, sizeof r, 1); }
int readXcloud(xcloud_custom_info_record_t *r) { return record(XCLOUD, "xcloud", r, sizeof *r, 0); }
int writeXcloud(xcloud_custom_info_record_t r) { return record(XCLOUD, "xcloud", &r, sizeof r, 1); }
int readArcadeStick(custom_config_record_t_ArcadeStick *r) { return record(ARCADE, "arcadestick", r, sizeof *r, 0); }
int writeArcadeStick(custom_config_record_t_ArcadeStick r) { return record(ARCADE, "arcadestick", &r, sizeof r, 1); }
int readUltimate_PC(custom_config_record_t *r) { return record(ULTIMATE_PC, "ultimatepc", r, sizeof *r, 0); }
int writeUltimate_PC(custom_config_record_t r) { return record(ULTIMATE_PC, "ultimatepc", &r, sizeof r, 1); }

uint16_t getUltimate_PC_CurrentSlot(void)
{
    custom_config_record_t r;
    return readUltimate_PC(&r) ? r.cur_slot : 0;
}

uint16_t ANSI_CRC_16_Ultimate_PC(custom_config_record_t r) { return crc_config(r); }
uint16_t ANSI_CRC_16_Pro2(custom_config_record_t r) { return crc_config(r); }
uint16_t ANSI_CRC_16_Ultimate2_4(custom_config_record_t r) { return crc_config(r); }
uint16_t ANSI_CRC_16_UltimateBT(custom_config_record_t r) { return crc_config(r); }

int setChangePlat(uint32_t parme)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, SN30PLUS);
    if (ok)
        state_set(&d, "plat", parme);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* ---- the USB adapter ---- */

/* The pad on the adapter: the described one, unless dropped since the description last changed. */
static unsigned connecting(const device_t *d)
{
    return state_get(d, "dropped", 0) == d->mtime ? 0 : d->pad;
}

void getConnectStatus(uint32_t parme, ConnectStatus *status)
{
    device_t d;
    (void)parme;
    pthread_mutex_lock(&lock);
    memset(status, 0, sizeof *status);
    if (attached(&d, ADAPTER))
    {
        status->gamepad_type_connecting = (uint8_t)connecting(&d);
        status->gamepad_type_lastconnect = (uint8_t)state_get(&d, "lastpad", d.lastpad);
        status->platform = (uint8_t)state_get(&d, "platform", d.platform);
        status->lastPlatform = (uint8_t)state_get(&d, "lastplatform", d.lastplatform);
    }
    pthread_mutex_unlock(&lock);
}

/* The adapter keeps one record per slot; its header tells the pad, slot and platform. */
int readUSBAdapter(ultimate_adator_info_record_t_new *r)
{
    device_t d;
    char what[16];
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER);
    memset(r, 0, sizeof *r);
    if (ok)
    {
        unsigned pad = connecting(&d);
        r->gamepad_type = (uint8_t)(pad ? pad : state_get(&d, "lastpad", d.lastpad));
        r->cur_record_index = (uint8_t)state_get(&d, "slot", 0);
        r->platform = (uint8_t)state_get(&d, "platform", d.platform);
        snprintf(what, sizeof what, "slot%u", r->cur_record_index);
        load(&d, what, &r->record, sizeof r->record);
        r->crc = crc16(0, &r->record, sizeof r->record);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int writeUSBAdapter(ultimate_adator_info_record_t_new r)
{
    device_t d;
    char what[16];
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER) && r.cur_record_index <= 4;
    clean_macros(&r.record.macro_fun);
    snprintf(what, sizeof what, "slot%u", r.cur_record_index);
    if (ok && (ok = save(&d, what, &r.record, sizeof r.record)))
    {
        state_set(&d, "slot", r.cur_record_index);
        state_set(&d, "lightbar", r.record.ps4bar);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Selects the adapter's slot (1 to 4; 0 is none). */
int changeUSBUltimate(uint8_t index)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER) && index <= 4;
    if (ok)
        state_set(&d, "slot", index);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Sets the platform the adapter presents; the pad on it becomes the last one paired. */
int changeUSBPlatform(uint8_t index)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER) && index <= 3;
    if (ok)
    {
        state_set(&d, "platform", index);
        state_set(&d, "lastplatform", index);
        if (connecting(&d))
            state_set(&d, "lastpad", connecting(&d));
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Drops the pad until the description changes (as pressing the pad's Home button again would). */
int disConnectGamepad(uint8_t index)
{
    device_t d;
    (void)index;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER) && connecting(&d);
    if (ok)
    {
        state_set(&d, "lastpad", d.pad);
        state_set(&d, "dropped", d.mtime);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int writePS4Color(uint32_t parme)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, ADAPTER);
    if (ok)
        state_set(&d, "lightbar", parme);
    pthread_mutex_unlock(&lock);
    return ok;
}

/* 1 when the two adapter records hold the same configuration. */
int isSyncRecord(ultimate_adator_info_record_t_new r1, ultimate_adator_info_record_t_new r2)
{
    clean_macros(&r1.record.macro_fun);
    clean_macros(&r2.record.macro_fun);
    r1.crc = r2.crc = 0;
    memset(r1.reserve, 0, 2);
    memset(r2.reserve, 0, 2);
    return memcmp(&r1, &r2, sizeof r1) == 0;
}

/* ---- SN30 Pro+ up to firmware 3.02 (cdecl) ---- */

int start(const uint32_t *switch_map, const uint32_t *xinput_map, float left_rumble, float right_rumble,
          int ls_start, int ls_end, int rs_start, int rs_end, int lt_start, int lt_end, int rt_start, int rt_end,
          int macro_index, int macro_total, const old_macro_key_record_t *macros,
          const uint32_t *macro2, const uint32_t *macro3, const uint32_t *macro4,
          uint32_t special_feature, const uint8_t *file_name)
{
    old_config_t c;
    memset(&c, 0, sizeof c);
    (void)macro2, (void)macro3, (void)macro4;
    memcpy(c.switch_map, switch_map, sizeof c.switch_map);
    memcpy(c.xinput_map, xinput_map, sizeof c.xinput_map);
    c.rumble[0] = left_rumble;
    c.rumble[1] = right_rumble;
    int32_t range[8] = { ls_start, ls_end, rs_start, rs_end, lt_start, lt_end, rt_start, rt_end };
    memcpy(c.range, range, sizeof range);
    c.macro_index = macro_index;
    c.macro_total = macro_total;
    for (int i = 0; i < 4 && macros; i++)
    {
        c.macro[i].key_map = macros[i].key_map;
        c.macro[i].interval_time_index = macros[i].interval_time_index;
        memcpy(c.macro[i].key_index, macros[i].key_index, sizeof c.macro[i].key_index);
        c.macro[i].max_index = macros[i].max_index;
    }
    c.special_feature = special_feature;
    if (file_name)
        memcpy(c.file_name, file_name, sizeof c.file_name);
    return record(SN30PLUS, "old", &c, sizeof c, 1);
}

int readConfigure(uint32_t *switch_map, uint32_t *xinput_map, float *left_rumble, float *right_rumble,
                  int *ls_start, int *ls_end, int *rs_start, int *rs_end,
                  int *lt_start, int *lt_end, int *rt_start, int *rt_end,
                  int *macro_index, int *macro_total,
                  uint32_t *m1_key, int *m1_interval, uint32_t *m1_index, int *m1_max,
                  uint32_t *m2_key, int *m2_interval, uint32_t *m2_index, int *m2_max,
                  uint32_t *m3_key, int *m3_interval, uint32_t *m3_index, int *m3_max,
                  uint32_t *m4_key, int *m4_interval, uint32_t *m4_index, int *m4_max,
                  uint32_t *special_feature, uint8_t *file_name)
{
    old_config_t c;
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, SN30PLUS);
    if (ok && !load(&d, "old", &c, sizeof c))
        c.macro_total = 255; /* nothing stored yet */
    pthread_mutex_unlock(&lock);
    if (!ok)
        return 0;
    memcpy(switch_map, c.switch_map, sizeof c.switch_map);
    memcpy(xinput_map, c.xinput_map, sizeof c.xinput_map);
    *left_rumble = c.rumble[0];
    *right_rumble = c.rumble[1];
    int *range[8] = { ls_start, ls_end, rs_start, rs_end, lt_start, lt_end, rt_start, rt_end };
    for (int i = 0; i < 8; i++)
        *range[i] = c.range[i];
    *macro_index = c.macro_index;
    *macro_total = c.macro_total;
    uint32_t *keys[4] = { m1_key, m2_key, m3_key, m4_key }, *indexes[4] = { m1_index, m2_index, m3_index, m4_index };
    int *intervals[4] = { m1_interval, m2_interval, m3_interval, m4_interval }, *maxes[4] = { m1_max, m2_max, m3_max, m4_max };
    for (int i = 0; i < 4; i++)
    {
        *keys[i] = c.macro[i].key_map;
        *intervals[i] = c.macro[i].interval_time_index;
        memcpy(indexes[i], c.macro[i].key_index, sizeof c.macro[i].key_index);
        *maxes[i] = c.macro[i].max_index;
    }
    *special_feature = c.special_feature;
    memcpy(file_name, c.file_name, sizeof c.file_name);
    return 1;
}

int setRUMBLE(uint32_t state)
{
    device_t d;
    pthread_mutex_lock(&lock);
    int ok = attached(&d, NULL);
    if (ok)
        state_set(&d, "rumble", state);
    pthread_mutex_unlock(&lock);
    return ok;
}
