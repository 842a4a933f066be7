/*
 * Three guest routines run as C# over a shared register context, charging CPU cycles to the
 * scheduler as they go and checking for due events at block starts. FUN_02078E80 walks four
 * 176-byte records and, for each record whose kind qualifies, lowers a counter in matching 16-byte
 * entries of a second table. FUN_02078EF4 tests one record and a looked-up byte, then makes two
 * calls and returns 0, or returns 1 early. FUN_02078F4C copies four values into one 48-byte record
 * and passes its address to another routine. Each routine saves registers on the guest stack on
 * entry and routes its saved return address at exit.
 */
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Register use: R3 is the record slot (0 to 3), R5 the entry count, R4 the entry index, R1 the
/// record address, R0 the amount to subtract.
/// </summary>
public static void FUN_02078E80(LibRecomp.RecompContext ctx) {
NoteEntry(34049664u);
uint returnAddress = ctx.R14 & 4294967294u;
// Each taken pending resume restarts execution at the matching label instead of entry, so the
// frame and loop registers must already hold the values from the interrupted run.
if (HasPendingResume) {
if (TakePendingResume(34049672u)) goto L_02078e88;
if (TakePendingResume(34049704u)) goto L_02078ea8;
if (TakePendingResume(34049718u)) goto L_02078eb6;
if (TakePendingResume(34049728u)) goto L_02078ec0;
if (TakePendingResume(34049750u)) goto L_02078ed6;
if (TakePendingResume(34049752u)) goto L_02078ed8;
if (TakePendingResume(34049754u)) goto L_02078eda;
if (TakePendingResume(34049758u)) goto L_02078ede;
}
// Cycles are added before each block, and events are handled once they reach NextEvent, so timing
// stays in step with the emulated CPU.
Scheduler.Cycles += CPUTiming.FetchCycles(34049664u, 4, true);
NoteBlock(ctx, 34049664u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
HandleEvents(ctx, 34049664u);
}
// Stores R3 to R7 and LR below SP in ascending order, like a push; the restore before return reads
// them back from the same offsets.
uint sp = ctx.R13;
uint frame = sp - 24u;
Memory.Write32(frame, ctx.R3);
Memory.Write32(frame + 4u, ctx.R4);
Memory.Write32(frame + 8u, ctx.R5);
Memory.Write32(frame + 12u, ctx.R6);
Memory.Write32(frame + 16u, ctx.R7);
Memory.Write32(frame + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
ctx.R13 = sp - 24u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049768u);
ctx.R0 = 35276912u;
ctx.R3 = 0u;
// The entry count is loaded once and stays fixed for every slot.
ctx.R5 = Loads.Word(ctx.R0);
L_02078e88:
Scheduler.Cycles += CPUTiming.FetchCycles(34049664u, 9, true);
NoteBlock(ctx, 34049672u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
HandleEvents(ctx, 34049672u);
}
// Record address is base plus 176 times the slot; slot 2, for example, gives base plus 352.
ctx.R0 = 176u;
ctx.R1 = ctx.R3;
ctx.R1 = ctx.R0 * ctx.R1;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049772u);
ctx.R0 = 35282664u;
ctx.R1 = ctx.R0 + ctx.R1;
ctx.R0 = 43u;
// The kind byte at offset 43 is sign-extended before it is compared.
ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
ctx.Z = ctx.R2 - 3u == 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049718u, true);
goto L_02078eb6;
}
// Kind 3 always qualifies; kind 5 qualifies only when the byte at offset 50 is 30 here or 18
// below; any other kind skips the slot.
Scheduler.Cycles += CPUTiming.FetchCycles(34049664u, 2, true);
ctx.Z = ctx.R2 - 5u == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049704u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34049664u, 1, true) + CPUTiming.FetchCycles(34049696u, 4, true);
ctx.R0 = ctx.R1;
ctx.R0 = ctx.R0 + 50u;
ctx.R0 = Memory.Read8(ctx.R0);
ctx.Z = ctx.R0 - 30u == 0u;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049718u, true);
goto L_02078eb6;
}
}
// Reached by fall-through for kinds other than 3, so the kind is tested against 5 a second time.
L_02078ea8:
Scheduler.Cycles += CPUTiming.FetchCycles(34049696u, 2, true);
ctx.Z = ctx.R2 - 5u == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049758u, true);
goto L_02078ede;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34049696u, 5, true);
ctx.R0 = ctx.R1;
ctx.R0 = ctx.R0 + 50u;
ctx.R0 = Memory.Read8(ctx.R0);
ctx.Z = ctx.R0 - 18u == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049758u, true);
goto L_02078ede;
}
// The subtract amount is read as an unsigned halfword and the match key as a signed halfword. R4
// is reset to zero, and control jumps straight to the loop test, so a count of zero or less
// updates nothing.
L_02078eb6:
Scheduler.Cycles += CPUTiming.FetchCycles(34049696u, 5, true);
ctx.R2 = 46u;
ctx.R0 = Loads.Halfword(ctx.R1 + 48u);
ctx.R4 = 0u;
ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
Scheduler.Cycles += CPUTiming.JumpCycles(34049754u, true);
goto L_02078eda;
// Entries are 16 bytes apart; only an entry whose first word equals the key has its word at offset
// 8 changed.
L_02078ec0:
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 7, true);
NoteBlock(ctx, 34049728u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
HandleEvents(ctx, 34049728u);
}
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049776u);
ctx.R6 = 35277320u;
ctx.R2 = ctx.R4 << 4;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049776u);
ctx.R7 = 35277320u;
ctx.R6 = ctx.R6 + ctx.R2;
ctx.R2 = Loads.Word(ctx.R7 + ctx.R2);
ctx.Z = ctx.R2 - ctx.R1 == 0u;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049752u, true);
goto L_02078ed8;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 3, true);
ctx.R2 = Loads.Word(ctx.R6 + 8u);
// The subtraction is signed and clamped at zero: 100 minus 25 stores 75, while 10 minus 25 gives
// -15 and stores 0.
uint remaining = ctx.R2 - ctx.R0;
ctx.N = (int)remaining < 0;
ctx.R2 = remaining;
if (!ctx.N) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049750u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 1, true);
ctx.R2 = 0u;
}
L_02078ed6:
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 1, true);
Memory.Write32(ctx.R6 + 8u, ctx.R2);
L_02078ed8:
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 1, true);
ctx.R4 = ctx.R4 + 1u;
L_02078eda:
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 2, true);
uint index = ctx.R4;
uint count = ctx.R5;
uint indexDiff = index - count;
ctx.N = (int)indexDiff < 0;
// N differing from V is the signed less-than test, so the index and count are compared as signed
// values.
ctx.V = (int)((index ^ count) & (index ^ indexDiff)) < 0;
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049728u, true);
goto L_02078ec0;
}
// Advances to the next slot and loops while the slot is below 4, so each of the four records is
// checked once.
L_02078ede:
Scheduler.Cycles += CPUTiming.FetchCycles(34049728u, 1, true) + CPUTiming.FetchCycles(34049760u, 2, true);
ctx.R3 = ctx.R3 + 1u;
uint slot = ctx.R3;
uint slotDiff = slot - 4u;
ctx.N = (int)slotDiff < 0;
ctx.Z = slotDiff == 0u;
ctx.C = slot >= 4u;
ctx.V = (int)((slot ^ 4u) & (slot ^ slotDiff)) < 0;
if (ctx.N != ctx.V) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049672u, true);
goto L_02078e88;
}
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34049760u, 1, true);
uint popBase = ctx.R13;
ctx.R3 = Memory.Read32(popBase);
ctx.R4 = Memory.Read32(popBase + 4u);
ctx.R5 = Memory.Read32(popBase + 8u);
ctx.R6 = Memory.Read32(popBase + 12u);
ctx.R7 = Memory.Read32(popBase + 16u);
uint returnTo = Memory.Read32(popBase + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
ctx.R13 = popBase + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
// A saved return equal to the caller's address ends the call normally; the Thumb bit of CPSR (bit
// 5) is then set from bit 0 of LR.
if ((returnTo & 4294967294u) == returnAddress) {
goto L_return;
}
// A return address inside this routine resumes at its label. An unknown address inside the
// routine's range raises a jump error; one outside it is taken as an indirect jump and then a tail
// jump.
switch (returnTo & 4294967294u) {
case 34049672u: goto L_02078e88;
case 34049704u: goto L_02078ea8;
case 34049718u: goto L_02078eb6;
case 34049728u: goto L_02078ec0;
case 34049750u: goto L_02078ed6;
case 34049752u: goto L_02078ed8;
case 34049754u: goto L_02078eda;
case 34049758u: goto L_02078ede;
}
if ((returnTo & 4294967294u) - 34049666u < 114u) {
throw JumpError("FUN_02078E80", 34049764u, returnTo);
}
uint link = ctx.R14;
IndirectJump(ctx, returnTo);
TailJump(ctx, link, returnAddress);
L_return:
ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
}
/// <summary>
/// R0 selects a record in the same 176-byte table; the result in R0 is 0 after both calls run, or 1
/// when either check fails.
/// </summary>
public static void FUN_02078EF4(LibRecomp.RecompContext ctx) {
NoteEntry(34049780u);
uint returnAddress = ctx.R14 & 4294967294u;
if (HasPendingResume) {
if (TakePendingResume(34049822u)) goto L_02078f1e;
if (TakePendingResume(34049840u)) goto L_02078f30;
if (TakePendingResume(34049844u)) goto L_02078f34;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34049760u, 6, true) + CPUTiming.FetchCycles(34049792u, 2, true);
NoteBlock(ctx, 34049780u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
HandleEvents(ctx, 34049780u);
}
uint sp = ctx.R13;
uint frame = sp - 8u;
Memory.Write32(frame, ctx.R3);
Memory.Write32(frame + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
ctx.R13 = sp - 8u;
ctx.R1 = 176u;
ctx.R3 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049848u);
ctx.R2 = 35282676u;
ctx.R3 = ctx.R1 * ctx.R3;
// Reads offset 12 of the record; zero takes the early exit that returns 1.
ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
ctx.Z = ctx.R2 == 0u;
ctx.C = true;
ctx.V = false;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049844u, true);
goto L_02078f34;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34049792u, 11, true);
// Reads the signed halfword at offset 2 of the record four slots further on, since the index is R0
// plus 4.
ctx.R0 = ctx.R0 + 4u;
ctx.R1 = ctx.R0 * ctx.R1;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049852u);
ctx.R0 = 35282666u;
ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049856u);
// That halfword indexes 598-byte entries, and their byte is compared as unsigned against 100;
// below 100 returns 1.
ctx.R0 = 598u;
ctx.R2 = ctx.R1;
ctx.R2 = ctx.R0 * ctx.R2;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049860u);
ctx.R0 = 35265446u;
ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
uint level = ctx.R0;
uint levelDiff = level - 100u;
ctx.N = (int)levelDiff < 0;
ctx.Z = levelDiff == 0u;
ctx.C = level >= 100u;
ctx.V = (int)((level ^ 100u) & (level ^ levelDiff)) < 0;
if (!ctx.C) {
Scheduler.Cycles += CPUTiming.JumpCycles(34049844u, true);
goto L_02078f34;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34049792u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
// LR is the resume address plus 1, so the callee returns in Thumb state. While unwinding, the rest
// of this routine is abandoned unless it can resume at that address.
ctx.R14 = 34049823u;
PushActiveCall(34049822u);
Funcs.FUN_020789B8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34049822u)) {
return;
}
L_02078f1e:
Scheduler.Cycles += CPUTiming.FetchCycles(34049792u, 1, true) + CPUTiming.FetchCycles(34049824u, 8, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049864u);
// Stores 1 at offset 80 and 0 at offset 60 of a block that FUN_02078F4C also reads, at offsets 48
// and 108.
ctx.R0 = 35276784u;
ctx.R1 = 1u;
Memory.Write32(ctx.R0 + 80u, ctx.R1);
ctx.R1 = 0u;
Memory.Write32(ctx.R0 + 60u, ctx.R1);
ctx.R0 = 0u;
ctx.N = false;
ctx.Z = false;
// The second call is given R0 = 0 and R1 = 35.
ctx.R1 = 35u;
Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
ctx.R14 = 34049841u;
PushActiveCall(34049840u);
Funcs.FUN_0205CEA8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34049840u)) {
return;
}
L_02078f30:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34049824u, 2, true);
// Z is set here to match the zero result; the early exit below clears it to match 1.
ctx.N = false;
ctx.Z = true;
ctx.R0 = 0u;
uint popBase = ctx.R13;
ctx.R3 = Memory.Read32(popBase);
uint returnTo = Memory.Read32(popBase + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 2, false);
ctx.R13 = popBase + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
// A saved return pointing at the early-exit label jumps there instead of leaving.
if ((returnTo & 4294967294u) != returnAddress) {
if ((returnTo & 4294967294u) == 34049844u) {
goto L_02078f34;
}
if ((returnTo & 4294967294u) - 34049782u < 86u) {
throw JumpError("FUN_02078EF4", 34049842u, returnTo);
}
uint link = ctx.R14;
IndirectJump(ctx, returnTo);
TailJump(ctx, link, returnAddress);
}
ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTo & 1u) << 5, 255);
return;
L_02078f34:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34049824u, 2, true);
ctx.N = false;
ctx.Z = false;
ctx.R0 = 1u;
uint exitBase = ctx.R13;
ctx.R3 = Memory.Read32(exitBase);
uint exitTo = Memory.Read32(exitBase + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(exitBase, 2, false);
ctx.R13 = exitBase + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(exitTo, (exitTo & 1u) != 0u);
if ((exitTo & 4294967294u) != returnAddress) {
if ((exitTo & 4294967294u) == 34049844u) {
goto L_02078f34;
}
if ((exitTo & 4294967294u) - 34049782u < 86u) {
throw JumpError("FUN_02078EF4", 34049846u, exitTo);
}
uint exitLink = ctx.R14;
IndirectJump(ctx, exitTo);
TailJump(ctx, exitLink, returnAddress);
}
ctx.WriteCPSR(ctx.CPSR & 4294967263u | (exitTo & 1u) << 5, 255);
}
/// <summary>
/// The record index is the word at offset 108 of the shared block, with records 48 bytes apart in a
/// table whose base is read from a pointer.
/// </summary>
public static void FUN_02078F4C(LibRecomp.RecompContext ctx) {
NoteEntry(34049868u);
uint returnAddress = ctx.R14 & 4294967294u;
// Resuming after the call skips the whole body, so only the register restore and return run.
if (!HasPendingResume || !TakePendingResume(34049938u)) {
Scheduler.Cycles += CPUTiming.FetchCycles(34049856u, 10, true) + CPUTiming.FetchCycles(34049888u, 16, true) + CPUTiming.FetchCycles(34049920u, 9, true);
NoteBlock(ctx, 34049868u);
if (Scheduler.Cycles >= Scheduler.NextEvent) {
HandleEvents(ctx, 34049868u);
}
uint sp = ctx.R13;
uint frame = sp - 24u;
Memory.Write32(frame, ctx.R3);
Memory.Write32(frame + 4u, ctx.R4);
Memory.Write32(frame + 8u, ctx.R5);
Memory.Write32(frame + 12u, ctx.R6);
Memory.Write32(frame + 16u, ctx.R7);
Memory.Write32(frame + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
ctx.R13 = sp - 24u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049940u);
ctx.R2 = 35276784u;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049944u);
ctx.R1 = 35250688u;
// The stored value is the word at offset 48 plus 1; index 2, for example, writes it at table base
// plus 96 plus 32.
ctx.R0 = Loads.Word(ctx.R2 + 48u);
ctx.R4 = Loads.Word(ctx.R2 + 108u);
ctx.R3 = ctx.R0 + 1u;
ctx.R6 = Loads.Word(ctx.R1);
ctx.R0 = 48u;
ctx.R5 = ctx.R4;
ctx.R5 = ctx.R0 * ctx.R5;
ctx.R4 = ctx.R6 + ctx.R5;
Memory.Write32(ctx.R4 + 32u, ctx.R3);
Scheduler.Cycles += CPUTiming.ReadWordCycles(34049948u);
ctx.R7 = 35256258u;
ctx.R3 = Loads.Word(ctx.R2 + 108u);
ctx.R6 = Memory.Read8(ctx.R7);
ctx.R4 = ctx.R3;
ctx.R5 = Loads.Word(ctx.R1);
ctx.R4 = ctx.R0 * ctx.R4;
ctx.R3 = ctx.R5 + ctx.R4;
// The index and table base are reloaded before each store, and three consecutive bytes are widened
// to words at offsets 36, 40 and 44.
Memory.Write32(ctx.R3 + 36u, ctx.R6);
ctx.R3 = Loads.Word(ctx.R2 + 108u);
ctx.R6 = Memory.Read8(ctx.R7 + 1u);
ctx.R4 = ctx.R3;
ctx.R5 = Loads.Word(ctx.R1);
ctx.R4 = ctx.R0 * ctx.R4;
ctx.R3 = ctx.R5 + ctx.R4;
Memory.Write32(ctx.R3 + 40u, ctx.R6);
ctx.R4 = Loads.Word(ctx.R1);
ctx.R1 = Loads.Word(ctx.R2 + 108u);
ctx.R3 = Memory.Read8(ctx.R7 + 2u);
ctx.R0 = ctx.R1 * ctx.R0;
uint tableBase = ctx.R4;
uint entryOffset = ctx.R0;
uint entryAddress = tableBase + entryOffset;
// Flags are set from the address addition, and the record address in R0 is the argument to the
// call.
ctx.N = (int)entryAddress < 0;
ctx.Z = entryAddress == 0u;
ctx.C = entryAddress < tableBase;
ctx.V = (int)((tableBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
ctx.R0 = entryAddress;
Memory.Write32(ctx.R0 + 44u, ctx.R3);
Scheduler.Cycles += CPUTiming.JumpCycles(33937096u, true);
ctx.R14 = 34049939u;
PushActiveCall(34049938u);
Funcs.FUN_0205D6C8(ctx);
PopActiveCall();
if (IsUnwinding && !TryResumeAt(34049938u)) {
return;
}
}
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34049920u, 1, true);
uint popBase = ctx.R13;
ctx.R3 = Memory.Read32(popBase);
ctx.R4 = Memory.Read32(popBase + 4u);
ctx.R5 = Memory.Read32(popBase + 8u);
ctx.R6 = Memory.Read32(popBase + 12u);
ctx.R7 = Memory.Read32(popBase + 16u);
uint returnTo = Memory.Read32(popBase + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
ctx.R13 = popBase + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0u);
// As in the other routines, a saved return that differs from the caller's address is either a jump
// error inside this routine's range or an indirect jump.
if ((returnTo & 4294967294u) != returnAddress) {
if ((returnTo & 4294967294u) - 34049870u < 82u) {
throw JumpError("FUN_02078F4C", 34049938u, returnTo);
}
uint link = ctx.R14;
IndirectJump(ctx, returnTo);
TailJump(ctx, link, returnAddress);
}
ctx.WriteCPSR(ctx.CPSR & 4294967263u | (returnTo & 1u) << 5, 255);
}
}
}
}
