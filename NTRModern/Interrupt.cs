/*
 * Interrupt request bit flags, one per source; bits 14 and 15 have no member, so IPCSync and later
 * sources start at bit 16.
 */
namespace NTRModern;

[Flags]
public enum Interrupt : uint
{
	VBlank = 1 << 0,
	HBlank = 1 << 1,
	VCount = 1 << 2,
	Timer0 = 1 << 3,
	Timer1 = 1 << 4,
	Timer2 = 1 << 5,
	Timer3 = 1 << 6,
	RTC = 1 << 7,
	DMA0 = 1 << 8,
	DMA1 = 1 << 9,
	DMA2 = 1 << 10,
	DMA3 = 1 << 11,
	Keypad = 1 << 12,
	GBASlot = 1 << 13,
	IPCSync = 1 << 16,
	IPCSendFIFOEmpty = 1 << 17,
	IPCReceiveFIFONotEmpty = 1 << 18,
	CardTransferComplete = 1 << 19,
	CardIREQ = 1 << 20,
	GeometryCommandFIFO = 1 << 21,
	ScreensUnfolding = 1 << 22,
	SPI = 1 << 23,
	Wifi = 1 << 24,
}
