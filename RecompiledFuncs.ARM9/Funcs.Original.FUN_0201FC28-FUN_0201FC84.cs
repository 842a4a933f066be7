/*
 * Three translated ARM9 routines that work on records whose addresses come in registers. Each one
 * mirrors the guest registers in ctx, charges instruction costs to Scheduler.Cycles, and calls
 * other translated routines through Funcs. FUN_0201FC28 checks a record and its byte at +0x2c,
 * then either passes the record to FUN_0201FD74 or runs FUN_02022698 and FUN_0201FE7C on it and
 * sets that byte to 2. FUN_0201FC60 stores a new byte at +0x2e when it differs, calling
 * FUN_020054B8 first. FUN_0201FC84 picks a 0x24-byte table entry by index, gets an address from it
 * through FUN_0201AEF0, links that address with R1 and returns a word read from it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Takes a record address in R0 and a flag in R1. When the flag is zero it calls FUN_0201FD74 with
/// R0 unchanged, R1 holding the byte at +0x2c and R2 zero; otherwise it takes the L1 path.
/// </summary>
public static void FUN_0201FC28(RecompContext ctx) {
// _returnAddress is the caller's LR with bit 0 cleared; each exit compares the popped PC against
// it to tell a plain return from any other jump.
Recomp.NoteEntry(0x0201FC28);		uint _returnAddress = ctx.R14 & (~1u);
		uint _target;
// While a resume is pending, each call's return address is tried in turn, so execution continues
// just past the matching call instead of starting from the top.
if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0201FC44)) goto L0;  if (Recomp.TakePendingResume(0x0201FC46)) goto L1;  if (Recomp.TakePendingResume(0x0201FC4E)) goto L2;  if (Recomp.TakePendingResume(0x0201FC56)) goto L3;  if (Recomp.TakePendingResume(0x0201FC5C)) goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC20, 5, true);
// Pending scheduler events run once per entry, before any guest register or memory is changed.
Recomp.NoteBlock(ctx, 0x0201FC28); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FC28);
		{ uint _addr = ctx.R13 - 0x8u; Memory.Write32(_addr + 0x0u, ctx.R4); Memory.Write32(_addr + 0x4u, ctx.R14);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true); }
		// SP is lowered only after both stores, giving an 8-byte frame with R4 at SP and LR at
		// SP+4.
		ctx.R13 -= 0x8u;
	// R4 keeps the record across the calls below, and R2 keeps the flag so that R1 can be reused
	// for the byte read.
	ctx.R4 = ctx.R0;
	ctx.R2 = ctx.R1;
	{ uint a = ctx.R4, b = 0x0u, ah = (uint)(long)(a), bh = (uint)(long)(b), al = ah - bh; ctx.N = (int)al < 0; ctx.Z = al == 0u; ctx.C = ah >= bh; ctx.V = (int)((ah ^ bh) & (ah ^ al)) < 0; }
	// A zero record address goes straight to L4 and returns without reading memory.
	if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC5C, true); goto L4; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC20, 5, true);
	ctx.R1 = ctx.R4;
	// A zero byte at +0x2c also exits through L4, so both paths need this byte to be nonzero.
	ctx.R1 = Memory.Read8(ctx.R1 + 0x2cu);
	{ uint a = ctx.R1, b = 0x0u, ah = (uint)(long)(a), bh = (uint)(long)(b), al = ah - bh; ctx.N = (int)al < 0; ctx.Z = al == 0u; ctx.C = ah >= bh; ctx.V = (int)((ah ^ bh) & (ah ^ al)) < 0; }
	if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC5C, true); goto L4; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC20, 2, true);
	{ uint a = ctx.R2, b = 0x0u, ah = (uint)(long)(a), bh = (uint)(long)(b), al = ah - bh; ctx.N = (int)al < 0; ctx.Z = al == 0u; ctx.C = ah >= bh; ctx.V = (int)((ah ^ bh) & (ah ^ al)) < 0; }
	// A nonzero flag takes the L1 path; only a zero flag reaches FUN_0201FD74.
	if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC46, true); goto L1; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC40, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FD74, true);
	// PushActiveCall records this call site so that an unwind can come back to L0.
	ctx.R14 = 0x0201FC45u; PushActiveCall(0x0201FC44);
// If an unwind is running and this call site is not its resume point, the method returns at once
// without restoring its saved registers.
Funcs.FUN_0201FD74(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC44)) { return; } L0: 
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FC40, 1, true);
		{ uint _addr = ctx.R13; ctx.R4 = Memory.Read32(_addr + 0x0u); _target = Memory.Read32(_addr + 0x4u);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); }
		ctx.R13 += 0x8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
// A pop that lands on the caller's address is a normal return. Bit 5 of CPSR, the Thumb bit, is set
// from bit 0 of the return address.
if ((_target & (~1u)) == _returnAddress) { ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return; }
// Other targets inside this method are sent to their labels.
switch (_target & (~1u)) { case 0x0201FC46: goto L1; case 0x0201FC5C: goto L4; }
	// The unsigned subtraction makes this true only for 0x0201FC2A through 0x0201FC5D, since
	// 0x0201FC2A + 0x34 = 0x0201FC5E; lower addresses wrap to large values. A target in that range
	// with no label throws.
	if (((_target & (~1u)) - 0x0201FC2A) < 0x34) throw Recomp.JumpError("FUN_0201FC28", 0x0201FC44, _target);
	{ uint __ret = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, __ret, _returnAddress); }
ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return;
// R0 still holds the record address here, so FUN_02022698 receives record+0x1c with R1 = 0.
L1: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC40, 4, true);
	{ uint a = ctx.R0, b = 0x1cu, r = a + b; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
	{ uint r = 0x0u; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.R1 = r; }
Scheduler.Cycles += CPUTiming.JumpCycles(0x02022698, true);
	ctx.R14 = 0x0201FC4Fu; PushActiveCall(0x0201FC4E);
Funcs.FUN_02022698(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC4E)) { return; } L2: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC40, 4, true);
	{ uint a = ctx.R4, b = 0x0u, r = a + b; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
	{ uint r = 0x0u; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.R1 = r; }
// FUN_0201FE7C receives the record itself, copied back from R4, with R1 = 0.
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FE7C, true);
	ctx.R14 = 0x0201FC57u; PushActiveCall(0x0201FC56);
Funcs.FUN_0201FE7C(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC56)) { return; } L3: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC40, 3, true);
	// Stores 2 into the byte at +0x2c. R4 is advanced to that byte's address, and L4 then reloads
	// R4 from the stack.
	ctx.R0 = 0x2u;
	{ uint a = ctx.R4, b = 0x2cu, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R4 = r; }
Memory.Write8(ctx.R4, (byte)(ctx.R0));
// L4 is the exit for both early-out checks and for the L1 path.
L4: 
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FC40, 1, true);
		{ uint _addr = ctx.R13; ctx.R4 = Memory.Read32(_addr + 0x0u); _target = Memory.Read32(_addr + 0x4u);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); }
		ctx.R13 += 0x8u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
if ((_target & (~1u)) == _returnAddress) { ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return; }
switch (_target & (~1u)) { case 0x0201FC46: goto L1; case 0x0201FC5C: goto L4; }
	if (((_target & (~1u)) - 0x0201FC2A) < 0x34) throw Recomp.JumpError("FUN_0201FC28", 0x0201FC5C, _target);
	{ uint __ret = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, __ret, _returnAddress); }
ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF);
}
/// <summary>
/// Sets the byte at record+0x2e to the low byte of R1. It does nothing when R0 is zero or the value
/// already matches.
/// </summary>
public static void FUN_0201FC60(RecompContext ctx) {
Recomp.NoteEntry(0x0201FC60);		uint _returnAddress = ctx.R14 & (~1u);
		uint _target;
if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0201FC7C)) goto L0;  if (Recomp.TakePendingResume(0x0201FC80)) goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC60, 5, true);
Recomp.NoteBlock(ctx, 0x0201FC60); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FC60);
		{ uint _addr = ctx.R13 - 0x10u; Memory.Write32(_addr + 0x0u, ctx.R3); Memory.Write32(_addr + 0x4u, ctx.R4);
		    Memory.Write32(_addr + 0x8u, ctx.R5); Memory.Write32(_addr + 0xCu, ctx.R14);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true); }
		ctx.R13 -= 0x10u;
	// R5 keeps the record and R4 keeps the new value across the call.
	ctx.R5 = ctx.R0;
	ctx.R4 = ctx.R1;
	{ uint a = ctx.R5, b = 0x0u, ah = (uint)(long)(a), bh = (uint)(long)(b), al = ah - bh; ctx.N = (int)al < 0; ctx.Z = al == 0u; ctx.C = ah >= bh; ctx.V = (int)((ah ^ bh) & (ah ^ al)) < 0; }
	if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC80, true); goto L1; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC60, 4, true);
	ctx.R0 = ctx.R0 + 0x2e;
	ctx.R0 = Memory.Read8(ctx.R0);
	{ uint a = ctx.R4, b = ctx.R0, r = a - b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = a >= b; ctx.V = (int)((a ^ b) & (a ^ r)) < 0; }
	// The compare uses all 32 bits of R1. A value of 0x105 never equals a stored byte of 0x05, so
	// it still goes through the call and stores 0x05.
	if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FC80, true); goto L1; }
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC60, 5, true);
	ctx.R0 = ctx.R5;
	{ uint a = ctx.R0, b = 0x3cu, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
	// R0 becomes the byte at +0x3c, and R1 still holds the new value from entry; both are passed
	// to FUN_020054B8.
	ctx.R0 = Memory.Read8(ctx.R0);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020054B8, true);
	ctx.R14 = 0x0201FC7Du; PushActiveCall(0x0201FC7C);
Funcs.FUN_020054B8(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC7C)) { return; } L0: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC60, 2, true);
	{ uint a = ctx.R5, b = 0x2eu, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R5 = r; }
// Only the low 8 bits of R4 are written, and only after the call returns.
Memory.Write8(ctx.R5, (byte)(ctx.R4));
// L1 is reached from both early exits and by falling through after the store.
L1: 
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FC80, 1, true);
		{ uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr + 0x0u); ctx.R4 = Memory.Read32(_addr + 0x4u);
		    ctx.R5 = Memory.Read32(_addr + 0x8u); _target = Memory.Read32(_addr + 0xCu);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false); }
		ctx.R13 += 0x10u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
if ((_target & (~1u)) == _returnAddress) { ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return; }
switch (_target & (~1u)) { case 0x0201FC80: goto L1; }
	// True only for 0x0201FC62 through 0x0201FC81, since 0x0201FC62 + 0x20 = 0x0201FC82.
	if (((_target & (~1u)) - 0x0201FC62) < 0x20) throw Recomp.JumpError("FUN_0201FC60", 0x0201FC80, _target);
	{ uint __ret = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, __ret, _returnAddress); }
ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return;
}
/// <summary>
/// Takes an index in R0 and an address in R1. It returns 0 when FUN_0201AEF0 yields 0; otherwise it
/// returns the word at offset +8 of that result, read after FUN_020209F0.
/// </summary>
public static void FUN_0201FC84(RecompContext ctx) {
Recomp.NoteEntry(0x0201FC84);		uint _returnAddress = ctx.R14 & (~1u);
		uint _target;
if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0201FC9A)) goto L0;  if (Recomp.TakePendingResume(0x0201FCA2)) goto L1;  if (Recomp.TakePendingResume(0x0201FCAC)) goto L2;  if (Recomp.TakePendingResume(0x0201FCB6)) goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC80, 11, true);
Recomp.NoteBlock(ctx, 0x0201FC84); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201FC84);
		{ uint _addr = ctx.R13 - 0x18u; Memory.Write32(_addr + 0x0u, ctx.R3); Memory.Write32(_addr + 0x4u, ctx.R4);
		    Memory.Write32(_addr + 0x8u, ctx.R5); Memory.Write32(_addr + 0xCu, ctx.R6);
		    Memory.Write32(_addr + 0x10u, ctx.R7); Memory.Write32(_addr + 0x14u, ctx.R14);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true); }
		ctx.R13 -= 0x18u;
	ctx.R6 = ctx.R1;
// The table base is a literal word at 0x0201FCBC, so loading it is charged as a word read.
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201FCBC);
	ctx.R7 = 0x0211F460u;
	ctx.R1 = 0x24u;
	// R5 = index * 0x24, which wraps modulo 2^32, stays set for the second call. For index 2 the
	// argument is 0x0211F460 + 0x48 + 0xc = 0x0211F4B4.
	ctx.R5 = ctx.R0;
	{ uint a = ctx.R5, b = ctx.R1; ctx.R5 = a * b; }
	ctx.R0 = ctx.R7;
	{ uint a = ctx.R0, b = ctx.R5; ctx.R0 = a + b; }
	{ uint a = ctx.R0, b = 0xcu, r = a + b; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R0 = r; }
	{ uint r = 0x0u; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.R1 = r; }
// FUN_0201AEF0 receives the entry's +0xc address with R1 = 0.
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0, true);
	ctx.R14 = 0x0201FC9Bu; PushActiveCall(0x0201FC9A);
Funcs.FUN_0201AEF0(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FC9A)) { return; } L0: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FC80, 2, true);
	{ uint a = ctx.R0, b = 0x0u, r = a + b; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R4 = r; }
		// The result is copied to R4 and sets Z. A zero result takes the else branch, which
		// restores the registers and returns 0 in R0.
		if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201FCA2, true);
		} else {
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FC80, 1, true) + CPUTiming.FetchCycles(0x0201FCA0, 1, true);
	{ uint r = 0x0u; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.R0 = r; }
		{ uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr + 0x0u); ctx.R4 = Memory.Read32(_addr + 0x4u);
		    ctx.R5 = Memory.Read32(_addr + 0x8u); ctx.R6 = Memory.Read32(_addr + 0xCu);
		    ctx.R7 = Memory.Read32(_addr + 0x10u); _target = Memory.Read32(_addr + 0x14u);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false); }
		ctx.R13 += 0x18u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
if ((_target & (~1u)) == _returnAddress) { ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return; }
switch (_target & (~1u)) { case 0x0201FCA2: goto L1; }
	if (((_target & (~1u)) - 0x0201FC86) < 0x3a) throw Recomp.JumpError("FUN_0201FC84", 0x0201FCA0, _target);
	{ uint __ret = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, __ret, _returnAddress); }
ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return;
		}
// The same entry+0xc address is rebuilt from R7 and R5, and the nonzero result goes in R1 for
// FUN_0201AEB4.
L1: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FCA0, 5, true);
	ctx.R0 = ctx.R7;
	{ uint a = ctx.R0, b = ctx.R5; ctx.R0 = a + b; }
	ctx.R0 = ctx.R0 + 0xcu;
	{ uint a = ctx.R4, b = 0x0u, r = a + b; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < a; ctx.V = (int)((a ^ r) & (b ^ r)) < 0; ctx.R1 = r; }
Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4, true);
	ctx.R14 = 0x0201FCADu; PushActiveCall(0x0201FCAC);
Funcs.FUN_0201AEB4(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FCAC)) { return; } L2: 
Scheduler.Cycles += CPUTiming.FetchCycles(0x0201FCA0, 5, true);
// Links the two records both ways: the result's +0xc gets R6, and R6's +8 gets the result.
Memory.Write32(ctx.R4 + 0xcu, ctx.R6);
	Memory.Write32(ctx.R6 + 0x8u, ctx.R4);
	// FUN_020209F0 receives the word at result+8.
	ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
Scheduler.Cycles += CPUTiming.JumpCycles(0x020209F0, true);
	ctx.R14 = 0x0201FCB7u; PushActiveCall(0x0201FCB6);
Funcs.FUN_020209F0(ctx); PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201FCB6)) { return; } L3: 
Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201FCA0, 2, true);
	// The word at result+8 is read again after the call and becomes the return value in R0.
	ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
		{ uint _addr = ctx.R13; ctx.R3 = Memory.Read32(_addr + 0x0u); ctx.R4 = Memory.Read32(_addr + 0x4u);
		    ctx.R5 = Memory.Read32(_addr + 0x8u); ctx.R6 = Memory.Read32(_addr + 0xCu);
		    ctx.R7 = Memory.Read32(_addr + 0x10u); _target = Memory.Read32(_addr + 0x14u);
		      Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false); }
		ctx.R13 += 0x18u;
Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
if ((_target & (~1u)) == _returnAddress) { ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return; }
switch (_target & (~1u)) { case 0x0201FCA2: goto L1; }
	// True only for 0x0201FC86 through 0x0201FCBF, since 0x0201FC86 + 0x3a = 0x0201FCC0.
	if (((_target & (~1u)) - 0x0201FC86) < 0x3a) throw Recomp.JumpError("FUN_0201FC84", 0x0201FCB8, _target);
	{ uint __ret = ctx.R14; Recomp.IndirectJump(ctx, _target); Recomp.TailJump(ctx, __ret, _returnAddress); }
ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((_target & 1) << 5), 0xFF); return;
}
}
}
