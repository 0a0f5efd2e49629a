/*
 * Stand-in for App/Framework.dll, the product's test engine, which drives the phones and the
 * instruments. The engine is a host program that is not rebuilt here; this plain replacement is
 * built as a Linux shared object with that file name and bound by AppFrameworkImporter
 * (AppDllHelper/AppFrameworkImporter.cs). It drives nothing: it reads the test sequence
 * and reports, through the task's callback, results derived from the sequence text alone.
 *
 * Exports (cdecl; strings from the caller are UTF-16 in Windows form, '\' is turned into '/'):
 *
 *   uint32_t SPFW_Startup(void *lpLogUtil)                       returns 0
 *   void     SPFW_Cleanup(void)                                  frees the sequence and all tasks
 *   uint32_t SPFW_LoadSeq(const uint16_t *lpLibraryDirectory, const uint16_t *lpSeqFilePath)
 *   void    *SPFW_CreateTask(const SPCALLBACK_PARAM *lpCallBack, void *lpLogUtil)
 *   void     SPFW_FreeTask(void *hTask)
 *   uint32_t SPFW_InitEnvironment(void *hTask, const ENVIROMENT_SETTING *lpSettings)
 *   void     SPFW_Run(void *hTask)
 *   void     SPFW_Stop(void *hTask)
 *   uint32_t SPFW_SetProperty(void *hTask, int nProperty, int nFlags, void *lpValue)
 *   uint32_t SPFW_GetProperty(void *hTask, int nProperty, int nFlags, void **lpValue)
 *
 * The log objects and lpLibraryDirectory are not used.
 *
 * SPFW_LoadSeq reads the .seq file (XML) and keeps its actions, shared by every task. It returns 0,
 * 1 when the file cannot be read or is not well-formed XML, or 2 when it has no SPRD root with a
 * Sequence child; after a failure no sequence is loaded. An action is a <Node Type="Action">
 * reached from Sequence through <Node> elements only; Enabled="0" on a Node drops it and all it
 * holds, any other or no Enabled keeps it. Actions are kept in document order; other Type values
 * count as folders; Mode and the Sequence element's own attributes are ignored. An action's
 * values are the text (white space trimmed) of the first element with the given name anywhere
 * under the action's <Option> and <Param> children, in document order:
 *
 *   Time        ms to wait before the action's result, default 200
 *   Lower       low limit, default INVALID_NEGATIVE_DOUBLE_VALUE (-9.99999999999e+11)
 *   Value       measured value, default 0
 *   Upper       high limit, default INVALID_POSITIVE_DOUBLE_VALUE (+9.99999999999e+11)
 *   Band, Unit, Cond        the item's strings, default ""
 *   Channel     the item's channel, default -1
 *   RepairCode  repair code of a failing action, default "S0001" (cut to 19 bytes)
 *   Html        path of an HTML page: the action shows a popup (Json, Title, Width, Height:
 *               the JSON path, default none (NULL); the title, default the action name; the
 *               size, default 800 x 600)
 *   Assert      text of a phone's assert: the action reports it and fails
 *
 * Numbers are read in the C locale ('.' as decimal point; Time, Channel, Width and Height as
 * decimal integers); one that is missing or not a number takes its default. Every
 * <Info Name="n">v</Info> element under Option and Param, in document order, is one DUT info
 * n = v (no Name gives ""). A walk keeps the sequence it started with; SPFW_LoadSeq affects the
 * next SPFW_Run, which with no sequence loaded walks n = 0 actions.
 *
 * An action passes when Lower <= Value <= Upper, it has no Assert and, for a popup, the popup's
 * callback returned 0. SPFW_Run starts a thread that reports through the callback, called as
 * uint32_t pFunc(void *pParam, const SPCALLBACK_DATA *data) without any lock held. Every lpData,
 * and every pointer in it, is valid only during the call. The strings of Item (except
 * lpActionName) and of Info are UTF-8, all others UTF-16; szRepeat is all zero bytes:
 *
 *   Port       PluggedIn, Port 0, Name "USB_DEBUG", Data NULL
 *   Status     START, step 0 of n (n = number of actions)
 *   for action i = 1 .. n:
 *     Status   WORK, the action's name, step i of n
 *     Assert   only with Assert: eState ASSERT_INFO (1), Data the UTF-16 text; the action fails
 *     (waits Time ms; a stop ends the walk here, the action counts as not done)
 *     Popup    only with Html; the callback's return: 0 = pass, other = fail
 *     Item     nMagic ITEM_MAGIC (0x4954454D), nLevel LEVEL_ITEM | LEVEL_FT (0x03000002),
 *              lpName = action name, lpBand, nChannel, lpUnit, lpCond, Value {low, val, upp},
 *              result 1 when the action passes else 0, lpActionName
 *     Info     one per Info element
 *     Result   errCode 0 and repairCode "" on pass, else 0xFFFFFFFF and RepairCode;
 *              a non-zero return from the callback stops the walk after this action
 *   Status     STOP, errCode 0 when all n actions ran and passed else 0xFFFFFFFF, szRepairCode
 *              that of the first failed action ("" when none), step = actions done, of n
 *   Port       PluggedOut
 *
 * The return values of the other callbacks are ignored. Each status has u32Elapsed, the ms since
 * SPFW_Run; START and STOP have a NULL lpActionName. SPFW_Stop asks the walk to stop at its next
 * check (before an action and during its wait) and returns at once; with no walk running it does
 * nothing. SPFW_Run while the walk is running (also from its callbacks) is ignored, but from
 * another thread once the walk sends its final reports it waits for the walk and runs again. Do not call
 * SPFW_FreeTask or SPFW_Cleanup from a callback: they wait for the walk to end.
 *
 * SPFW_InitEnvironment checks the settings and keeps a copy; it returns 0, 1 for a NULL argument
 * (or no memory), 2 when ca.eChannel is not a CHANNEL_TYPE (UART .. USB), 3 when rf.io.eGpibType,
 * 4 when dc.io.eGpibType is not an E_GPIB_TYPE (GPIB_INVALID .. GPIB_API). SPFW_Run does not need
 * it. SPFW_SetProperty and SPFW_GetProperty keep no properties: both return 1 (refused).
 *
 * Build: gcc -shared -fPIC -O2 -Wall -o App/Framework.dll Framework.c -I/usr/include/libxml2
 *        -lxml2 -lpthread
 */
#define _GNU_SOURCE
#include <errno.h>
#include <locale.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <libxml/parser.h>
#include <libxml/tree.h>
#include "utf16path.h"

#define INVALID_NEGATIVE_DOUBLE_VALUE (-9.99999999999e+11)
#define INVALID_POSITIVE_DOUBLE_VALUE (+9.99999999999e+11)
#define ITEM_MAGIC 0x4954454Du
#define LEVEL_ITEM_FT 0x03000002u
#define ERR_FAIL 0xFFFFFFFFu

enum { CB_STATUS = 0, CB_ITEM = 1, CB_INFO = 2, CB_RESULT = 3, CB_POPUP = 4, CB_ASSERT = 5, CB_PORT = 6 };
enum { ASSERT_INFO = 1 };
enum { STATE_START = 0, STATE_STOP = 2, STATE_WORK = 3 };
enum { PLUGGED_IN = 1, PLUGGED_OUT = 2 };

/* The layouts below are those Mono's marshaller uses for the C# types (8-byte pointers). */
typedef struct
{
    void *pFunc;
    void *pParam;
} SPCALLBACK_PARAM;

typedef struct
{
    int32_t eType;
    void *lpData;
} SPCALLBACK_DATA;

typedef uint32_t (*SPCALLBACK)(void *pParam, const SPCALLBACK_DATA *data);

typedef struct
{
    int32_t eState;
    const uint16_t *lpActionName;
    char szRepeat[30];
    uint32_t errCode;
    char szRepairCode[20];
    uint32_t u32Elapsed;
    uint32_t u32CurrStep;
    uint32_t u32TotalStep;
} CALLBACKDATA_TEST_STATUS;

typedef struct
{
    double low;
    double val;
    double upp;
} SPAT_VALUE;

/* Mono embeds the SPAT_VALUE class field inline, like a struct, not as a pointer. */
typedef struct
{
    uint32_t nMagic;
    uint32_t nLevel;
    const char *lpName;
    const char *lpBand;
    int32_t nChannel;
    const char *lpUnit;
    const char *lpCond;
    SPAT_VALUE Value;
    uint8_t result;
    const uint16_t *lpActionName;
} CALLBACKDATA_TEST_ITEM;

typedef struct
{
    const char *lpName;
    const char *lpInfo;
} CALLBACKDATA_DUT_INFO;

typedef struct
{
    uint32_t errCode;
    char repairCode[20];
    const uint16_t *lpActionName;
} CALLBACKDATA_TEST_RESULT;

typedef struct
{
    const uint16_t *title;
    uint32_t u32WndStyle;
    int32_t x;
    int32_t y;
    int32_t cx;
    int32_t cy;
} WINDOW_PROPERTY;

typedef struct
{
    const uint16_t *htmlFilePath;
    const uint16_t *jsonFilePath;
    WINDOW_PROPERTY Wnd;
} CALLBACKDATA_SpatLib_Popup;

typedef struct
{
    int32_t PlugState;
    uint32_t Port;
    const uint16_t *Name;
    void *Data;
} CALLBACKDATA_DUT_Event_Port;

typedef struct
{
    int32_t eState;
    const uint16_t *Data;
} CALLBACKDATA_DUT_Event_Assert;

/* ENVIROMENT_SETTING: in the C# explicit layout com, socket and file all start at offset 4. */
typedef struct
{
    int32_t eChannel;
    uint32_t u[5];
} CHANNEL_ATTRIBUTE;

typedef struct
{
    int32_t eGpibType;
    char szGpibAddr[256];
    void *pParam;
} GPIB_PARAM;

typedef struct
{
    double dFreq;
    double dLoss[16];
} RF_CABLE_LOSS_POINT;

typedef struct
{
    int32_t nCount;
    RF_CABLE_LOSS_POINT arrPoint[100];
} RF_CABLE_LOSS_UNIT;

typedef struct
{
    GPIB_PARAM io;
    RF_CABLE_LOSS_UNIT loss[10];
    char deviceName[64];
    char *pDevInfo;
    int32_t arrAntMap[4][8];
} RFDEVICE_INFO;

typedef struct
{
    GPIB_PARAM io;
    void *lpDevName;
} DCS_INFO;

typedef struct
{
    CHANNEL_ATTRIBUTE ca;
    uint32_t bMultiDevice;
    RFDEVICE_INFO rf;
    DCS_INFO dc;
    float fVoltage;
} ENVIROMENT_SETTING;

_Static_assert(sizeof(CALLBACKDATA_TEST_STATUS) == 88, "CALLBACKDATA_TEST_STATUS");
_Static_assert(offsetof(CALLBACKDATA_TEST_STATUS, errCode) == 48, "status errCode");
_Static_assert(offsetof(CALLBACKDATA_TEST_STATUS, u32Elapsed) == 72, "status u32Elapsed");
_Static_assert(offsetof(CALLBACKDATA_TEST_ITEM, Value) == 48, "item Value");
_Static_assert(offsetof(CALLBACKDATA_TEST_ITEM, result) == 72, "item result");
_Static_assert(offsetof(CALLBACKDATA_TEST_ITEM, lpActionName) == 80, "item lpActionName");
_Static_assert(sizeof(CALLBACKDATA_TEST_ITEM) == 88, "CALLBACKDATA_TEST_ITEM");
_Static_assert(offsetof(CALLBACKDATA_TEST_RESULT, lpActionName) == 24, "result lpActionName");
_Static_assert(offsetof(CALLBACKDATA_SpatLib_Popup, Wnd) == 16, "popup Wnd");
_Static_assert(sizeof(CALLBACKDATA_SpatLib_Popup) == 48, "CALLBACKDATA_SpatLib_Popup");
_Static_assert(sizeof(CALLBACKDATA_DUT_Event_Port) == 24, "CALLBACKDATA_DUT_Event_Port");
_Static_assert(offsetof(ENVIROMENT_SETTING, rf) == 32, "settings rf");
_Static_assert(offsetof(ENVIROMENT_SETTING, dc) == 136584, "settings dc");
_Static_assert(offsetof(ENVIROMENT_SETTING, fVoltage) == 136864, "settings fVoltage");
_Static_assert(sizeof(ENVIROMENT_SETTING) == 136872, "ENVIROMENT_SETTING");

typedef struct
{
    char *name;
    uint16_t *wname;
    long time;
    char *band;
    char *unit;
    char *cond;
    int channel;
    SPAT_VALUE value;
    char repair[20];
    uint16_t *html;             /* NULL: no popup */
    uint16_t *json;
    uint16_t *title;
    uint16_t *assert_text;      /* NULL: no assert */
    int width;
    int height;
    int info_count;
    char **info;                /* name, value, name, value, ... */
} Action;

typedef struct
{
    int refs;
    uint32_t count;
    Action *actions;
} Sequence;

typedef struct Task
{
    struct Task *next;
    SPCALLBACK_PARAM callback;
    pthread_mutex_t lock;
    pthread_cond_t wake;
    pthread_t thread;
    int has_thread;
    int running;
    int ending;                 /* the walk is sending its last reports */
    int stop;
    Sequence *seq;              /* the walk's sequence, while running */
    ENVIROMENT_SETTING *settings;
} Task;

/* g_lock guards g_seq, every Sequence's refs and the task list. */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static Sequence *g_seq;
static Task *g_tasks;
static locale_t g_c_locale;

static const uint16_t usb_debug[] = u"USB_DEBUG";

/* Converts UTF-8 s (as libxml2 gives it: valid) to a malloc'ed UTF-16 string; NULL gives NULL. */
static uint16_t *utf16_from_utf8(const char *s)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t o = 0;
    uint16_t *out;

    if (s == NULL || (out = malloc((strlen(s) + 1) * sizeof(uint16_t))) == NULL)
    {
        return NULL;
    }
    while (*p != 0)
    {
        uint32_t c = *p++;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= extra > 0 ? 0x3F >> extra : 0x7F;
        while (extra-- > 0 && (*p & 0xC0) == 0x80)
        {
            c = (c << 6) | (*p++ & 0x3F);
        }
        if (c >= 0x10000)
        {
            out[o++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            out[o++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        }
        else
        {
            out[o++] = (uint16_t)c;
        }
    }
    out[o] = 0;
    return out;
}

/* The element's text with surrounding white space trimmed, malloc'ed. */
static char *text_of(xmlNode *node)
{
    xmlChar *content = xmlNodeGetContent(node);
    const char *s = content != NULL ? (const char *)content : "";
    size_t len;
    char *out;

    s += strspn(s, " \t\r\n");
    len = strlen(s);
    while (len > 0 && strchr(" \t\r\n", s[len - 1]) != NULL)
    {
        len--;
    }
    out = strndup(s, len);
    xmlFree(content);
    return out;
}

static int is_element(xmlNode *node, const char *name)
{
    return node->type == XML_ELEMENT_NODE && xmlStrcmp(node->name, BAD_CAST name) == 0;
}

/* First element called name below node, depth first in document order; NULL when none. */
static xmlNode *find_below(xmlNode *node, const char *name)
{
    for (xmlNode *child = node->children; child != NULL; child = child->next)
    {
        xmlNode *found = is_element(child, name) ? child : find_below(child, name);
        if (found != NULL)
        {
            return found;
        }
    }
    return NULL;
}

/* The text of the first element called name under the action's Option and Param, or NULL. */
static char *action_text(xmlNode *action, const char *name)
{
    for (xmlNode *child = action->children; child != NULL; child = child->next)
    {
        if (is_element(child, "Option") || is_element(child, "Param"))
        {
            xmlNode *found = find_below(child, name);
            if (found != NULL)
            {
                return text_of(found);
            }
        }
    }
    return NULL;
}

/* Adds every Info element below node to the action's info list. */
static void collect_info(Action *a, xmlNode *node)
{
    for (xmlNode *child = node->children; child != NULL; child = child->next)
    {
        if (is_element(child, "Info"))
        {
            xmlChar *name = xmlGetProp(child, BAD_CAST "Name");
            char **info = realloc(a->info, (a->info_count + 1) * 2 * sizeof(char *));
            if (info != NULL)
            {
                a->info = info;
                a->info[a->info_count * 2] = strdup(name != NULL ? (const char *)name : "");
                a->info[a->info_count * 2 + 1] = text_of(child);
                a->info_count++;
            }
            xmlFree(name);
        }
        else
        {
            collect_info(a, child);
        }
    }
}

/* Reads and frees text: a number, or fallback when it is NULL or not a number. */
static double take_number(char *text, double fallback)
{
    char *end = text;
    double value = text != NULL ? strtod_l(text, &end, g_c_locale) : fallback;

    value = end == text || *end != '\0' ? fallback : value;
    free(text);
    return value;
}

/* Reads and frees text: a decimal integer, or fallback when it is NULL or not one. */
static long take_integer(char *text, long fallback)
{
    char *end = text;
    long value = text != NULL ? strtol(text, &end, 10) : fallback;

    value = end == text || *end != '\0' ? fallback : value;
    free(text);
    return value;
}

/* Returns text, or a copy of fallback when text is NULL. */
static char *or_default(char *text, const char *fallback)
{
    return text != NULL ? text : strdup(fallback);
}

static void read_action(Action *a, xmlNode *node)
{
    xmlChar *name = xmlGetProp(node, BAD_CAST "Name");
    char *repair = or_default(action_text(node, "RepairCode"), "S0001");
    char *html = action_text(node, "Html");
    char *json = action_text(node, "Json");
    char *title = action_text(node, "Title");
    char *assert_text = action_text(node, "Assert");

    a->name = strdup(name != NULL ? (const char *)name : "");
    xmlFree(name);
    a->wname = utf16_from_utf8(a->name);
    a->time = take_integer(action_text(node, "Time"), 200);
    a->band = or_default(action_text(node, "Band"), "");
    a->unit = or_default(action_text(node, "Unit"), "");
    a->cond = or_default(action_text(node, "Cond"), "");
    a->channel = (int)take_integer(action_text(node, "Channel"), -1);
    a->value.low = take_number(action_text(node, "Lower"), INVALID_NEGATIVE_DOUBLE_VALUE);
    a->value.val = take_number(action_text(node, "Value"), 0);
    a->value.upp = take_number(action_text(node, "Upper"), INVALID_POSITIVE_DOUBLE_VALUE);
    snprintf(a->repair, sizeof(a->repair), "%s", repair != NULL ? repair : "S0001");
    a->html = utf16_from_utf8(html);
    a->json = utf16_from_utf8(json);
    a->title = utf16_from_utf8(title != NULL ? title : a->name);
    a->assert_text = utf16_from_utf8(assert_text);
    a->width = (int)take_integer(action_text(node, "Width"), 800);
    a->height = (int)take_integer(action_text(node, "Height"), 600);
    for (xmlNode *child = node->children; child != NULL; child = child->next)
    {
        if (is_element(child, "Option") || is_element(child, "Param"))
        {
            collect_info(a, child);
        }
    }
    free(repair);
    free(html);
    free(json);
    free(title);
    free(assert_text);
}

/* Adds the enabled actions among node's Node children, recursing into folders. */
static void collect_actions(Sequence *seq, xmlNode *node)
{
    for (xmlNode *child = node->children; child != NULL; child = child->next)
    {
        xmlChar *enabled;
        xmlChar *type;
        int skip;

        if (!is_element(child, "Node"))
        {
            continue;
        }
        enabled = xmlGetProp(child, BAD_CAST "Enabled");
        type = xmlGetProp(child, BAD_CAST "Type");
        skip = enabled != NULL && xmlStrcmp(enabled, BAD_CAST "0") == 0;
        if (!skip && type != NULL && xmlStrcmp(type, BAD_CAST "Action") == 0)
        {
            Action *actions = realloc(seq->actions, (seq->count + 1) * sizeof(Action));
            if (actions != NULL)
            {
                seq->actions = actions;
                memset(&actions[seq->count], 0, sizeof(Action));
                read_action(&actions[seq->count++], child);
            }
        }
        else if (!skip)
        {
            collect_actions(seq, child);
        }
        xmlFree(enabled);
        xmlFree(type);
    }
}

/* Drops one reference; call with g_lock held. */
static void seq_release(Sequence *seq)
{
    if (seq == NULL || --seq->refs > 0)
    {
        return;
    }
    for (uint32_t i = 0; i < seq->count; i++)
    {
        Action *a = &seq->actions[i];
        for (int k = 0; k < a->info_count * 2; k++)
        {
            free(a->info[k]);
        }
        free(a->info);
        free(a->name);
        free(a->wname);
        free(a->band);
        free(a->unit);
        free(a->cond);
        free(a->html);
        free(a->json);
        free(a->title);
        free(a->assert_text);
    }
    free(seq->actions);
    free(seq);
}

uint32_t SPFW_Startup(void *lpLogUtil)
{
    (void)lpLogUtil;
    return 0;
}

static void task_free(Task *task);

void SPFW_Cleanup(void)
{
    Task *tasks;

    pthread_mutex_lock(&g_lock);
    tasks = g_tasks;
    g_tasks = NULL;
    seq_release(g_seq);
    g_seq = NULL;
    pthread_mutex_unlock(&g_lock);
    while (tasks != NULL)
    {
        Task *next = tasks->next;
        task_free(tasks);
        tasks = next;
    }
}

uint32_t SPFW_LoadSeq(const uint16_t *lpLibraryDirectory, const uint16_t *lpSeqFilePath)
{
    char *path = lpSeqFilePath != NULL ? path_from_utf16(lpSeqFilePath) : NULL;
    xmlDoc *doc = NULL;
    xmlNode *root;
    xmlNode *sequence = NULL;
    Sequence *seq = NULL;
    uint32_t rc = 1;

    (void)lpLibraryDirectory;
    pthread_mutex_lock(&g_lock);
    seq_release(g_seq);
    g_seq = NULL;
    if (g_c_locale == (locale_t)0)
    {
        g_c_locale = newlocale(LC_ALL_MASK, "C", (locale_t)0);
    }
    pthread_mutex_unlock(&g_lock);
    if (path != NULL)
    {
        doc = xmlReadFile(path, NULL, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
    }
    root = doc != NULL ? xmlDocGetRootElement(doc) : NULL;
    if (root != NULL && is_element(root, "SPRD"))
    {
        sequence = root->children;
        while (sequence != NULL && !is_element(sequence, "Sequence"))
        {
            sequence = sequence->next;
        }
    }
    if (doc != NULL)
    {
        rc = 2;
    }
    if (sequence != NULL && (seq = calloc(1, sizeof(Sequence))) != NULL)
    {
        seq->refs = 1;
        collect_actions(seq, sequence);
        pthread_mutex_lock(&g_lock);
        seq_release(g_seq);
        g_seq = seq;
        pthread_mutex_unlock(&g_lock);
        rc = 0;
    }
    xmlFreeDoc(doc);
    free(path);
    return rc;
}

void *SPFW_CreateTask(const SPCALLBACK_PARAM *lpCallBack, void *lpLogUtil)
{
    Task *task = calloc(1, sizeof(Task));
    pthread_condattr_t attr;

    (void)lpLogUtil;
    if (task == NULL)
    {
        return NULL;
    }
    if (lpCallBack != NULL)
    {
        task->callback = *lpCallBack;
    }
    pthread_mutex_init(&task->lock, NULL);
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
    pthread_cond_init(&task->wake, &attr);
    pthread_condattr_destroy(&attr);
    pthread_mutex_lock(&g_lock);
    task->next = g_tasks;
    g_tasks = task;
    pthread_mutex_unlock(&g_lock);
    return task;
}

/* Stops the walk, waits for it to end, and frees the task. */
static void task_free(Task *task)
{
    pthread_mutex_lock(&task->lock);
    task->stop = 1;
    pthread_cond_broadcast(&task->wake);
    pthread_mutex_unlock(&task->lock);
    if (task->has_thread)
    {
        pthread_join(task->thread, NULL);
    }
    pthread_cond_destroy(&task->wake);
    pthread_mutex_destroy(&task->lock);
    free(task->settings);
    free(task);
}

/* A handle that is not a live task (already freed, or freed by SPFW_Cleanup) is ignored. */
void SPFW_FreeTask(void *hTask)
{
    Task *found = NULL;

    pthread_mutex_lock(&g_lock);
    for (Task **link = &g_tasks; *link != NULL; link = &(*link)->next)
    {
        if (*link == hTask)
        {
            found = *link;
            *link = found->next;
            break;
        }
    }
    pthread_mutex_unlock(&g_lock);
    if (found != NULL)
    {
        task_free(found);
    }
}

uint32_t SPFW_InitEnvironment(void *hTask, const ENVIROMENT_SETTING *lpSettings)
{
    Task *task = hTask;
    ENVIROMENT_SETTING *copy;

    if (task == NULL || lpSettings == NULL)
    {
        return 1;
    }
    if (lpSettings->ca.eChannel < 0 || lpSettings->ca.eChannel > 3)
    {
        return 2;
    }
    if (lpSettings->rf.io.eGpibType < -1 || lpSettings->rf.io.eGpibType > 3)
    {
        return 3;
    }
    if (lpSettings->dc.io.eGpibType < -1 || lpSettings->dc.io.eGpibType > 3)
    {
        return 4;
    }
    copy = malloc(sizeof(ENVIROMENT_SETTING));
    if (copy == NULL)
    {
        return 1;
    }
    *copy = *lpSettings;
    pthread_mutex_lock(&task->lock);
    free(task->settings);
    task->settings = copy;
    pthread_mutex_unlock(&task->lock);
    return 0;
}

static uint32_t notify(Task *task, int type, void *data)
{
    SPCALLBACK_DATA cb = { type, data };
    SPCALLBACK fn = (SPCALLBACK)task->callback.pFunc;

    return fn != NULL ? fn(task->callback.pParam, &cb) : 0;
}

static int stop_asked(Task *task)
{
    int stop;

    pthread_mutex_lock(&task->lock);
    stop = task->stop;
    pthread_mutex_unlock(&task->lock);
    return stop;
}

/* Waits ms milliseconds, or less when a stop is asked; returns 1 when it was. */
static int wait_or_stop(Task *task, long ms)
{
    struct timespec end;
    int rc = 0;
    int stop;

    clock_gettime(CLOCK_MONOTONIC, &end);
    ms = ms > 0 ? ms : 0;
    end.tv_sec += ms / 1000;
    end.tv_nsec += (ms % 1000) * 1000000L;
    if (end.tv_nsec >= 1000000000L)
    {
        end.tv_sec++;
        end.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&task->lock);
    while (!task->stop && rc != ETIMEDOUT)
    {
        rc = pthread_cond_timedwait(&task->wake, &task->lock, &end);
    }
    stop = task->stop;
    pthread_mutex_unlock(&task->lock);
    return stop;
}

static uint32_t ms_since(const struct timespec *start)
{
    struct timespec now;

    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)((now.tv_sec - start->tv_sec) * 1000
                      + (now.tv_nsec - start->tv_nsec) / 1000000);
}

static void send_port(Task *task, int state)
{
    CALLBACKDATA_DUT_Event_Port port = { state, 0, usb_debug, NULL };

    notify(task, CB_PORT, &port);
}

static void send_status(Task *task, int state, const Action *a, uint32_t err, const char *repair,
                        const struct timespec *start, uint32_t step, uint32_t total)
{
    CALLBACKDATA_TEST_STATUS status;

    memset(&status, 0, sizeof(status));
    status.eState = state;
    status.lpActionName = a != NULL ? a->wname : NULL;
    status.errCode = err;
    snprintf(status.szRepairCode, sizeof(status.szRepairCode), "%s", repair);
    status.u32Elapsed = ms_since(start);
    status.u32CurrStep = step;
    status.u32TotalStep = total;
    notify(task, CB_STATUS, &status);
}

/* Runs one action after its wait; returns the callback's return for its result. */
static uint32_t run_action(Task *task, const Action *a, int *pass)
{
    CALLBACKDATA_TEST_ITEM item;
    CALLBACKDATA_TEST_RESULT result;

    *pass = a->value.low <= a->value.val && a->value.val <= a->value.upp;
    if (a->html != NULL)
    {
        CALLBACKDATA_SpatLib_Popup popup =
        {
            a->html, a->json, { a->title, 0, 0, 0, a->width, a->height }
        };
        *pass = notify(task, CB_POPUP, &popup) == 0 && *pass;
    }
    *pass = *pass && a->assert_text == NULL;
    memset(&item, 0, sizeof(item));
    item.nMagic = ITEM_MAGIC;
    item.nLevel = LEVEL_ITEM_FT;
    item.lpName = a->name;
    item.lpBand = a->band;
    item.nChannel = a->channel;
    item.lpUnit = a->unit;
    item.lpCond = a->cond;
    item.Value = a->value;
    item.result = (uint8_t)*pass;
    item.lpActionName = a->wname;
    notify(task, CB_ITEM, &item);
    for (int k = 0; k < a->info_count; k++)
    {
        CALLBACKDATA_DUT_INFO info = { a->info[k * 2], a->info[k * 2 + 1] };
        notify(task, CB_INFO, &info);
    }
    memset(&result, 0, sizeof(result));
    result.errCode = *pass ? 0 : ERR_FAIL;
    snprintf(result.repairCode, sizeof(result.repairCode), "%s", *pass ? "" : a->repair);
    result.lpActionName = a->wname;
    return notify(task, CB_RESULT, &result);
}

static void *walk(void *arg)
{
    Task *task = arg;
    Sequence *seq = task->seq;
    uint32_t total = seq != NULL ? seq->count : 0;
    uint32_t done = 0;
    const char *repair = NULL;
    struct timespec start;

    clock_gettime(CLOCK_MONOTONIC, &start);
    send_port(task, PLUGGED_IN);
    send_status(task, STATE_START, NULL, 0, "", &start, 0, total);
    while (done < total && !stop_asked(task))
    {
        const Action *a = &seq->actions[done];
        uint32_t rc;
        int pass;

        send_status(task, STATE_WORK, a, 0, "", &start, done + 1, total);
        if (a->assert_text != NULL)
        {
            CALLBACKDATA_DUT_Event_Assert dut_assert = { ASSERT_INFO, a->assert_text };

            notify(task, CB_ASSERT, &dut_assert);
        }
        if (wait_or_stop(task, a->time))
        {
            break;
        }
        rc = run_action(task, a, &pass);
        done++;
        if (!pass && repair == NULL)
        {
            repair = a->repair;
        }
        if (rc != 0)
        {
            break;
        }
    }
    pthread_mutex_lock(&task->lock);
    task->ending = 1;
    pthread_mutex_unlock(&task->lock);
    send_status(task, STATE_STOP, NULL, done == total && repair == NULL ? 0 : ERR_FAIL,
                repair != NULL ? repair : "", &start, done, total);
    send_port(task, PLUGGED_OUT);
    pthread_mutex_lock(&g_lock);
    seq_release(seq);
    pthread_mutex_unlock(&g_lock);
    pthread_mutex_lock(&task->lock);
    task->seq = NULL;
    task->running = 0;
    task->ending = 0;
    pthread_mutex_unlock(&task->lock);
    return NULL;
}

void SPFW_Run(void *hTask)
{
    Task *task = hTask;

    if (task == NULL)
    {
        return;
    }
    pthread_mutex_lock(&task->lock);
    if (task->running && task->ending && !pthread_equal(pthread_self(), task->thread))
    {
        /* A run asked for from another thread while the last walk sends its end waits for it. */
        pthread_mutex_unlock(&task->lock);
        pthread_join(task->thread, NULL);
        pthread_mutex_lock(&task->lock);
        task->has_thread = 0;
    }
    if (!task->running)
    {
        if (task->has_thread)
        {
            /* The last walk has ended: it clears running as its final step. */
            pthread_join(task->thread, NULL);
            task->has_thread = 0;
        }
        pthread_mutex_lock(&g_lock);
        task->seq = g_seq;
        if (g_seq != NULL)
        {
            g_seq->refs++;
        }
        pthread_mutex_unlock(&g_lock);
        task->stop = 0;
        task->running = 1;
        task->has_thread = pthread_create(&task->thread, NULL, walk, task) == 0;
        if (!task->has_thread)
        {
            task->running = 0;
            pthread_mutex_lock(&g_lock);
            seq_release(task->seq);
            pthread_mutex_unlock(&g_lock);
            task->seq = NULL;
        }
    }
    pthread_mutex_unlock(&task->lock);
}

void SPFW_Stop(void *hTask)
{
    Task *task = hTask;

    if (task == NULL)
    {
        return;
    }
    pthread_mutex_lock(&task->lock);
    if (task->running)
    {
        task->stop = 1;
        pthread_cond_broadcast(&task->wake);
    }
    pthread_mutex_unlock(&task->lock);
}

/* Properties are not kept: both refuse (return 1) for any property. */
uint32_t SPFW_SetProperty(void *hTask, int nProperty, int nFlags, void *lpValue)
{
    (void)hTask;
    (void)nProperty;
    (void)nFlags;
    (void)lpValue;
    return 1;
}

uint32_t SPFW_GetProperty(void *hTask, int nProperty, int nFlags, void **lpValue)
{
    (void)hTask;
    (void)nProperty;
    (void)nFlags;
    (void)lpValue;
    return 1;
}
