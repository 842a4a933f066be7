/*
 * Stand-in for the host's native UI library (the mm3_ui C interface that UiBridge.cs imports).
 * It does the UI's work without drawing anything: it keeps the settings and the telemetry the
 * host hands it, has a prelaunch screen, a menu and a paused state, turns key presses into the
 * host's actions while the prelaunch screen or the menu is open, and writes toasts and the
 * performance line to standard error. The Vulkan entry points keep what they are given.
 *
 * Keys (taken only while the prelaunch screen or the menu is open, except Escape, which also
 * opens the menu):
 *   Enter launch (prelaunch) or resume (menu)   Escape open / close the menu
 *   P pause / resume   R reset   Q quit   B save battery   O select image
 *   I import save   E export save   N step frame   C bright clear   F fullscreen
 *   L layout   S swap screens   G filter   = volume up   - volume down
 */
#include <stdbool.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

#define MM3_EXPORT __attribute__((visibility("default")))

/* Sizes the two binding arrays; UiBridge.ControlCount. */
#define MM3_CONTROL_COUNT 15

/* Field for field as UiBridge.Mm3UiSettings (every field four bytes, no padding). */
typedef struct Mm3UiSettings {
	int32_t language;
	int32_t screen_layout;
	int32_t swap_screens;
	int32_t window_scale;
	int32_t fullscreen;
	int32_t margin_width;
	int32_t volume;
	int32_t muted;
	int32_t skip_launcher;
	float ui_scale;
	int32_t pip_corner;
	int32_t pip_size;
	int32_t pip_prefer_outside;
	int32_t graphics_filter;
	int32_t fast_forward_speed;
	int32_t pause_unfocused;
	int32_t field_camera_dist;
	int32_t battle_camera_zoom;
	int32_t battle_hud_split;
	int32_t show_perf_overlay;
	int32_t key_bindings[MM3_CONTROL_COUNT];
	int32_t pad_bindings[MM3_CONTROL_COUNT];
} Mm3UiSettings;

/* Field for field as UiBridge.Mm3DebugTelemetry (natural alignment: four bytes of padding
 * before frame_count, and the size rounds up to a multiple of eight). */
typedef struct Mm3DebugTelemetry {
	float fps;
	float cpu_speed_pct;
	float frame_ms;
	float max_frame_ms;
	uint32_t arm9_pc;
	uint32_t arm7_pc;
	uint32_t disp_a;
	uint32_t disp_b;
	uint16_t bright_a;
	uint16_t bright_b;
	uint16_t bld_cnt_a;
	uint16_t bld_cnt_b;
	uint32_t disp_3d_cnt;
	int32_t polygon_count;
	int32_t vram_nz;
	int32_t pal_nz;
	int32_t oam_nz;
	uint64_t frame_count;
	int32_t paused;
	int32_t game_running;
	int32_t rom_ready;
	int32_t fast_forwarding;
	char rom_label[260];
} Mm3DebugTelemetry;

_Static_assert(sizeof(Mm3UiSettings) == 200, "Mm3UiSettings must match the host's struct");
_Static_assert(offsetof(Mm3DebugTelemetry, frame_count) == 64, "telemetry layout");
_Static_assert(offsetof(Mm3DebugTelemetry, rom_label) == 88, "telemetry layout");
_Static_assert(sizeof(Mm3DebugTelemetry) == 352, "Mm3DebugTelemetry must match the host's struct");

/* Numbered as the host's Mm3Action (Mm3UiEnums.cs). */
enum {
	ACTION_NONE = 0,
	ACTION_LAUNCH_GAME,
	ACTION_RESUME_GAME,
	ACTION_PAUSE_GAME,
	ACTION_RESET_GAME,
	ACTION_QUIT,
	ACTION_SETTINGS_CHANGED,
	ACTION_SAVE_BATTERY,
	ACTION_SELECT_ROM,
	ACTION_STEP_FRAME,
	ACTION_FORCE_BRIGHT_CLEAR,
	ACTION_TOGGLE_FULLSCREEN,
	ACTION_IMPORT_SAVE,
	ACTION_EXPORT_SAVE,
	ACTION_CYCLE_LAYOUT,
	ACTION_TOGGLE_SWAP,
	ACTION_CYCLE_FILTER
};

/* SDL3's event codes and the offsets of the keyboard event's fields. */
#define SDL_EVENT_KEY_DOWN 0x300u
#define KEY_EVENT_SCANCODE_OFFSET 24
#define KEY_EVENT_DOWN_OFFSET 36
#define KEY_EVENT_REPEAT_OFFSET 37

/* SDL3 scancodes (USB usage page 7). */
enum {
	SC_B = 5,
	SC_C = 6,
	SC_E = 8,
	SC_F = 9,
	SC_G = 10,
	SC_I = 12,
	SC_L = 15,
	SC_N = 17,
	SC_O = 18,
	SC_P = 19,
	SC_Q = 20,
	SC_R = 21,
	SC_S = 22,
	SC_RETURN = 40,
	SC_ESCAPE = 41,
	SC_MINUS = 45,
	SC_EQUALS = 46
};

#define VOLUME_STEP 10

typedef void (*Mm3ActionCallback)(int action, int arg, const char *path);

static struct {
	bool initialized;
	void *window;
	Mm3ActionCallback on_action;
	Mm3UiSettings settings;
	Mm3DebugTelemetry telemetry;
	bool prelaunch_open;
	bool menu_open;
	bool paused;
	double last_perf_line;
	uint32_t render_width;
	uint32_t render_height;
	uint64_t rendered_frames;
	/* What the Vulkan bridge was given; nothing is drawn with it. */
	struct {
		bool ready;
		void *instance;
		void *physical_device;
		void *device;
		void *queue;
		uint32_t queue_family;
		void *command_buffer;
		void *image;
		void *image_view;
		uint32_t format;
		uint32_t width;
		uint32_t height;
		uint32_t layout;
		uint64_t draws;
	} vk;
} ui;

static double now_seconds(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (double)ts.tv_sec + (double)ts.tv_nsec / 1e9;
}

static void send_action(int action, int arg)
{
	if (ui.on_action)
		ui.on_action(action, arg, NULL);
}

MM3_EXPORT bool mm3_ui_init(void *sdl_window, const Mm3UiSettings *initial_settings,
	Mm3ActionCallback on_action)
{
	memset(&ui, 0, sizeof(ui));
	ui.window = sdl_window;
	ui.on_action = on_action;
	if (initial_settings)
		ui.settings = *initial_settings;
	ui.last_perf_line = -1.0;
	ui.initialized = true;
	return true;
}

MM3_EXPORT void mm3_ui_shutdown(void)
{
	ui.initialized = false;
	ui.on_action = NULL;
	ui.window = NULL;
	ui.prelaunch_open = false;
	ui.menu_open = false;
	ui.paused = false;
}

MM3_EXPORT void mm3_ui_get_settings(Mm3UiSettings *out_settings)
{
	if (out_settings)
		*out_settings = ui.settings;
}

MM3_EXPORT void mm3_ui_set_settings(const Mm3UiSettings *settings)
{
	if (settings)
		ui.settings = *settings;
}

MM3_EXPORT void mm3_ui_update(const Mm3DebugTelemetry *telemetry)
{
	if (!telemetry)
		return;
	ui.telemetry = *telemetry;
	ui.telemetry.rom_label[sizeof(ui.telemetry.rom_label) - 1] = '\0';
	if (!ui.settings.show_perf_overlay)
		return;
	double now = now_seconds();
	if (ui.last_perf_line >= 0.0 && now - ui.last_perf_line < 1.0)
		return;
	ui.last_perf_line = now;
	const Mm3DebugTelemetry *t = &ui.telemetry;
	fprintf(stderr, "PERF fps=%.1f speed=%.0f%% frame=%.2fms max=%.2fms frames=%llu arm9=%08X "
		"arm7=%08X%s%s rom=%s\n", t->fps, t->cpu_speed_pct, t->frame_ms, t->max_frame_ms,
		(unsigned long long)t->frame_count, t->arm9_pc, t->arm7_pc,
		t->paused ? " paused" : "", t->fast_forwarding ? " ff" : "",
		t->rom_label[0] ? t->rom_label : "-");
}

MM3_EXPORT void mm3_ui_show_toast(const char *type, const char *title, const char *message,
	int duration_ms)
{
	fprintf(stderr, "TOAST [%s] %s: %s (%d ms)\n", type ? type : "info", title ? title : "",
		message ? message : "", duration_ms);
}

MM3_EXPORT bool mm3_ui_is_menu_open(void)
{
	return ui.menu_open || ui.prelaunch_open;
}

MM3_EXPORT bool mm3_ui_is_game_paused(void)
{
	return ui.paused || ui.menu_open;
}

MM3_EXPORT void mm3_ui_open_prelaunch(void)
{
	ui.prelaunch_open = true;
	ui.menu_open = false;
}

MM3_EXPORT void mm3_ui_open_menu_bar(void)
{
	if (!ui.prelaunch_open)
		ui.menu_open = true;
}

static void change_volume(int delta)
{
	int volume = ui.settings.volume + delta;
	if (volume < 0)
		volume = 0;
	if (volume > 100)
		volume = 100;
	ui.settings.volume = volume;
	send_action(ACTION_SETTINGS_CHANGED, 0);
}

/* Keys that only send an action. Step frame repeats while held; the others act once. */
static const struct {
	int scancode;
	int action;
} key_actions[] = {
	{ SC_R, ACTION_RESET_GAME },
	{ SC_Q, ACTION_QUIT },
	{ SC_B, ACTION_SAVE_BATTERY },
	/* The three with a file send arg 0: the host asks for the path with its own dialog. */
	{ SC_O, ACTION_SELECT_ROM },
	{ SC_I, ACTION_IMPORT_SAVE },
	{ SC_E, ACTION_EXPORT_SAVE },
	{ SC_N, ACTION_STEP_FRAME },
	{ SC_C, ACTION_FORCE_BRIGHT_CLEAR },
	{ SC_F, ACTION_TOGGLE_FULLSCREEN },
	{ SC_L, ACTION_CYCLE_LAYOUT },
	{ SC_S, ACTION_TOGGLE_SWAP },
	{ SC_G, ACTION_CYCLE_FILTER },
};

/* A key pressed while the prelaunch screen or the menu is open. Returns whether it was taken. */
static bool take_key(int scancode, bool repeat)
{
	for (size_t i = 0; i < sizeof(key_actions) / sizeof(key_actions[0]); i++) {
		if (key_actions[i].scancode != scancode)
			continue;
		if (!repeat || scancode == SC_N)
			send_action(key_actions[i].action, 0);
		return true;
	}

	switch (scancode) {
	case SC_RETURN:
		if (repeat)
			return true;
		if (ui.prelaunch_open) {
			ui.prelaunch_open = false;
			send_action(ACTION_LAUNCH_GAME, 0);
		} else {
			ui.menu_open = false;
			ui.paused = false;
			send_action(ACTION_RESUME_GAME, 0);
		}
		return true;
	case SC_ESCAPE:
		if (ui.prelaunch_open)
			return false;
		if (repeat)
			return true;
		ui.menu_open = false;
		ui.paused = false;
		send_action(ACTION_RESUME_GAME, 0);
		return true;
	case SC_P:
		if (repeat)
			return true;
		ui.paused = !ui.paused;
		send_action(ui.paused ? ACTION_PAUSE_GAME : ACTION_RESUME_GAME, 0);
		return true;
	case SC_EQUALS:
		change_volume(VOLUME_STEP);
		return true;
	case SC_MINUS:
		change_volume(-VOLUME_STEP);
		return true;
	default:
		return false;
	}
}

MM3_EXPORT bool mm3_ui_handle_event(const void *sdl_event)
{
	if (!ui.initialized || !sdl_event)
		return false;
	const uint8_t *event = (const uint8_t *)sdl_event;
	uint32_t type;
	memcpy(&type, event, sizeof(type));
	if (type != SDL_EVENT_KEY_DOWN || !event[KEY_EVENT_DOWN_OFFSET])
		return false;
	int32_t scancode;
	memcpy(&scancode, event + KEY_EVENT_SCANCODE_OFFSET, sizeof(scancode));
	bool repeat = event[KEY_EVENT_REPEAT_OFFSET] != 0;

	if (!ui.prelaunch_open && !ui.menu_open) {
		if (scancode != SC_ESCAPE || repeat)
			return false;
		ui.menu_open = true;
		return true;
	}
	return take_key(scancode, repeat);
}

MM3_EXPORT void mm3_ui_draw(void)
{
}

MM3_EXPORT void mm3_ui_render(void *sdl_window, uint32_t width, uint32_t height)
{
	(void)sdl_window;
	ui.render_width = width;
	ui.render_height = height;
	ui.rendered_frames++;
}

MM3_EXPORT bool mm3_ui_vk_init(void *instance, void *physical_device, void *device, void *queue,
	uint32_t queue_family)
{
	ui.vk.instance = instance;
	ui.vk.physical_device = physical_device;
	ui.vk.device = device;
	ui.vk.queue = queue;
	ui.vk.queue_family = queue_family;
	ui.vk.ready = device != NULL && queue != NULL;
	return ui.vk.ready;
}

MM3_EXPORT void mm3_ui_vk_draw(void *command_buffer, void *image, void *image_view,
	uint32_t format, uint32_t width, uint32_t height, uint32_t current_layout)
{
	if (!ui.vk.ready)
		return;
	ui.vk.command_buffer = command_buffer;
	ui.vk.image = image;
	ui.vk.image_view = image_view;
	ui.vk.format = format;
	ui.vk.width = width;
	ui.vk.height = height;
	ui.vk.layout = current_layout;
	ui.vk.draws++;
}

MM3_EXPORT void mm3_ui_vk_deinit(void)
{
	memset(&ui.vk, 0, sizeof(ui.vk));
}
