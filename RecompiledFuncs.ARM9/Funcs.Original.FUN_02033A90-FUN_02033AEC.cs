/*
 * Four ARM9 routines run against a RecompContext register file, emulated memory and the shared
 * Scheduler.Cycles counter. Each routine saves two registers and the link register on the emulated
 * stack. Each charges fetch and access cycles and services events once the counter reaches
 * Scheduler.NextEvent. Direct calls are bracketed by PushActiveCall and PopActiveCall, and the
 * labels after calls let a pending resume re-enter mid-body or let an unwind pass straight back
 * out. On exit, the popped return address is compared with the caller's; a mismatch either
 * re-enters a local block, raises JumpError inside the routine's own range, or is handed to
 * IndirectJump and TailJump.
 */
using System.Numerics; using System.Runtime.CompilerServices; using System.Runtime.InteropServices; using System.Runtime.Intrinsics; using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; namespace RecompiledFuncs.ARM9 { public static partial class Funcs { public static partial class Original { public static void FUN_02033A90(RecompContext ctx) {
Recomp.NoteEntry(33766032u);
// returnTarget is the caller's link address with bit 0 cleared, kept for the epilogue comparison.
// A pending resume jumps directly to the block after the matching call, skipping the prologue and
// every call before it.
uint returnTarget = ctx.R14 & 4294967294u; if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33766046u)) { // L0
goto L0; } if (Recomp.TakePendingResume(33766056u)) { // L1
goto L1; } if (Recomp.TakePendingResume(33766062u)) { // L2
goto L2; } }
Scheduler.Cycles += CPUTiming.FetchCycles(33766016u, 7, true);
Recomp.NoteBlock(ctx, 33766032u);
// Events are handled before the stack push, so an event handler sees the registers exactly as the
// caller passed them.
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33766032u); }
// R4 goes to sp-8 and LR to sp-4, the same layout the pop reads back at the end; SequentialSaving
// refunds the cheaper sequential second access.
uint sp = ctx.R13; uint frame = sp - 8u; uint savedR4 = ctx.R4; uint pushAddr = frame; Memory.Write32(pushAddr, savedR4); uint savedLr = ctx.R14; Memory.Write32(pushAddr + 4u, savedLr); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
ctx.R13 = sp - 8u;
// R4 holds the incoming R0 pointer for the rest of the routine, because R0 is overwritten with
// each call's argument.
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33766068u);
ctx.R0 = 34587684u;
// The fixed constant becomes the first word at the object address before any of the three calls
// runs.
uint storeAddr = ctx.R4; uint storeValue = ctx.R0; Memory.Write32(storeAddr, storeValue);
// The first callee receives R0 = object + 4; the flags are computed as the ARM add would set them.
uint addBase = ctx.R4; uint addImm = 4u; uint addResult = addBase + addImm; ctx.N = (int)addResult < 0; ctx.Z = addResult == 0; ctx.C = addResult < addBase; ctx.V = (int)((addBase ^ addResult) & (addImm ^ addResult)) < 0;
ctx.R0 = addResult;
Scheduler.Cycles += CPUTiming.JumpCycles(33749732u, true);
// LR is the resume address with bit 0 set (33766046 | 1), so the callee returns in Thumb state;
// PushActiveCall records the even form used as the resume key.
ctx.R14 = 33766047u;
Recomp.PushActiveCall(33766046u);
Funcs.FUN_0202FAE4(ctx);
Recomp.PopActiveCall();
// During an unwind the routine returns at once unless this call site is the resume point being
// searched for.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766046u)) { return; }
L0:
Scheduler.Cycles += CPUTiming.FetchCycles(33766016u, 1, true) + CPUTiming.FetchCycles(33766048u, 4, true);
ctx.R0 = 106u;
// 106 << 2 = 424, so the second callee receives R0 = object + 424.
ctx.R0 <<= 2;
uint fieldBase = ctx.R4; uint fieldOffset = ctx.R0; uint fieldAddr = fieldBase + fieldOffset; ctx.N = (int)fieldAddr < 0; ctx.Z = fieldAddr == 0; ctx.C = fieldAddr < fieldBase; ctx.V = (int)((fieldBase ^ fieldAddr) & (fieldOffset ^ fieldAddr)) < 0;
ctx.R0 = fieldAddr;
Scheduler.Cycles += CPUTiming.JumpCycles(33698072u, true);
ctx.R14 = 33766057u;
Recomp.PushActiveCall(33766056u);
Funcs.FUN_02023118(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766056u)) { return; }
L1:
Scheduler.Cycles += CPUTiming.FetchCycles(33766048u, 3, true);
// The third callee again receives object + 4, the same address passed to the first call.
uint memberBase = ctx.R4; uint memberImm = 4u; uint memberAddr = memberBase + memberImm; ctx.N = (int)memberAddr < 0; ctx.Z = memberAddr == 0; ctx.C = memberAddr < memberBase; ctx.V = (int)((memberBase ^ memberAddr) & (memberImm ^ memberAddr)) < 0;
ctx.R0 = memberAddr;
Scheduler.Cycles += CPUTiming.JumpCycles(33749596u, true);
ctx.R14 = 33766063u;
Recomp.PushActiveCall(33766062u);
Funcs.FUN_0202FA5C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766062u)) { return; }
L2:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766048u, 2, true);
// R0 is set back to the object pointer, which becomes the routine's return value.
uint selfBase = ctx.R4; uint zero = 0u; uint selfAddr = selfBase + zero; ctx.N = (int)selfAddr < 0; ctx.Z = selfAddr == 0; ctx.C = selfAddr < selfBase; ctx.V = (int)((selfBase ^ selfAddr) & (zero ^ selfAddr)) < 0;
ctx.R0 = selfAddr;
// Pop restores the caller's R4 and reads the saved LR as the branch target.
uint popSp = ctx.R13; uint popAddr = popSp; ctx.R4 = Memory.Read32(popAddr); uint target = Memory.Read32(popAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
ctx.R13 = popSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
// A target inside 33766034..33766071 would land in the middle of this routine and is reported as
// JumpError; any other foreign target continues through IndirectJump and TailJump.
if ((target & 4294967294u) != returnTarget) { if ((target & 4294967294u) >= 33766034u && (target & 4294967294u) < 33766072u) { throw Recomp.JumpError("FUN_02033A90", 33766064u, target); } uint jumpLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, jumpLinkTarget, returnTarget); }
// Clears CPSR bit 5 (mask 0xFFFFFFDF) and sets it from bit 0 of the return address, keeping the
// Thumb state of the caller.
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255); }
public static void FUN_02033AB8(RecompContext ctx) {
Recomp.NoteEntry(33766072u);
// The three resume keys are the return addresses of the three call sites in this routine.
uint returnTarget = ctx.R14 & 4294967294u; if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33766078u)) { // L0
goto L0; } if (Recomp.TakePendingResume(33766090u)) { // L1
goto L1; } if (Recomp.TakePendingResume(33766094u)) { // L2
goto L2; } }
Scheduler.Cycles += CPUTiming.FetchCycles(33766048u, 3, true);
Recomp.NoteBlock(ctx, 33766072u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33766072u); }
uint sp = ctx.R13; uint frame = sp - 8u; uint savedR4 = ctx.R4; uint pushAddr = frame; Memory.Write32(pushAddr, savedR4); uint savedLr = ctx.R14; Memory.Write32(pushAddr + 4u, savedLr); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
ctx.R13 = sp - 8u;
// The first callee receives R0–R3 exactly as this routine received them.
Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
ctx.R14 = 33766079u;
Recomp.PushActiveCall(33766078u);
Funcs.FUN_020A532C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766078u)) { return; }
L0:
Scheduler.Cycles += CPUTiming.FetchCycles(33766048u, 1, true) + CPUTiming.FetchCycles(33766080u, 3, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33766100u);
// R4 holds a fixed word address, and R0 is loaded from it for the zero test.
ctx.R4 = 34808856u;
ctx.R0 = Loads.Word(ctx.R4);
uint value = ctx.R0; uint imm = 0u; uint diff = value - imm; ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = value >= imm; ctx.V = (int)((value ^ imm) & (value ^ diff)) < 0;
// A zero word skips both the second call and the clearing store.
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33766094u, true); goto L2; }
Scheduler.Cycles += CPUTiming.FetchCycles(33766080u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(33765992u, true);
ctx.R14 = 33766091u;
Recomp.PushActiveCall(33766090u);
// The callee receives the loaded nonzero word in R0.
Funcs.FUN_02033A68(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766090u)) { return; }
L1:
Scheduler.Cycles += CPUTiming.FetchCycles(33766080u, 2, true);
ctx.R0 = 0u;
// The word at the fixed address is cleared after the call, so a later run of this routine finds
// zero and skips the call.
uint storeAddr = ctx.R4; uint storeValue = ctx.R0; Memory.Write32(storeAddr, storeValue);
L2:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766080u, 2, true);
// Every path returns 0 in R0; only N and Z are updated here.
uint result = 0u; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
uint popSp = ctx.R13; uint popAddr = popSp; ctx.R4 = Memory.Read32(popAddr); uint target = Memory.Read32(popAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
ctx.R13 = popSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
// A popped target equal to the L2 address re-runs the epilogue instead of leaving the routine.
if ((target & 4294967294u) != returnTarget) { if ((target & 4294967294u) == 33766094u) { goto L2; } if ((target & 4294967294u) >= 33766074u && (target & 4294967294u) < 33766104u) { throw Recomp.JumpError("FUN_02033AB8", 33766096u, target); } uint jumpLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, jumpLinkTarget, returnTarget); }
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255); }
public static void FUN_02033AD8(RecompContext ctx) {
Recomp.NoteEntry(33766104u);
// Resuming at 33766120 skips the whole body and lands on the epilogue after the indirect call.
uint returnTarget = ctx.R14 & 4294967294u; if (Recomp.HasPendingResume && Recomp.TakePendingResume(33766120u)) { }
else { Scheduler.Cycles += CPUTiming.FetchCycles(33766080u, 4, true) + CPUTiming.FetchCycles(33766112u, 4, true);
Recomp.NoteBlock(ctx, 33766104u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33766104u); }
uint sp = ctx.R13; uint frame = sp - 8u; uint savedR3 = ctx.R3; uint pushAddr = frame; Memory.Write32(pushAddr, savedR3); uint savedLr = ctx.R14; Memory.Write32(pushAddr + 4u, savedLr); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
ctx.R13 = sp - 8u;
// R2 and R3 are packed as (R2 << 8) | R3; the shifts that follow keep only the low 16 bits of this
// value.
uint high = ctx.R2; uint shifted = high << 8; uint packedHigh = shifted; uint low = ctx.R3; uint packed = packedHigh | low; ctx.R2 = packed;
uint objAddr = ctx.R0;
// The first word of the object at R0 is read as a pointer, and the entry at offset 40 from it is
// the call target.
uint vtable = Loads.Word(objAddr); ctx.R3 = vtable;
uint toShift = ctx.R2; uint upper = toShift << 16; ctx.R2 = upper;
uint vtableAddr = ctx.R3; uint slotAddr = vtableAddr + 40u; uint method = Loads.Word(slotAddr); ctx.R3 = method;
// Shifting left and then right by 16 truncates to a halfword; for example, R2 = 0x1234 and R3 =
// 0x56 give 0x123456, which becomes 0x3456. C takes bit 15, the last bit shifted out.
uint wide = ctx.R2; uint halfword = wide >> 16; ctx.N = (int)halfword < 0; ctx.Z = halfword == 0; ctx.C = (wide & 32768u) != 0; ctx.R2 = halfword;
ctx.R14 = 33766121u;
Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
ctx.R14 = 33766121u;
// The target is resolved at run time from the loaded address. The callee receives the object in
// R0, an untouched R1 and the packed halfword in R2.
Recomp.LookupFunc(ctx.R3)(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766120u)) { return; }
}
L0:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766112u, 1, true);
// R0 is left as the callee produced it and becomes this routine's result.
uint popSp = ctx.R13; uint popAddr = popSp; ctx.R3 = Memory.Read32(popAddr); uint target = Memory.Read32(popAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
ctx.R13 = popSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
if ((target & 4294967294u) != returnTarget) { if ((target & 4294967294u) == 33766120u) { goto L0; } if ((target & 4294967294u) >= 33766106u && (target & 4294967294u) < 33766122u) { throw Recomp.JumpError("FUN_02033AD8", 33766120u, target); } uint jumpLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, jumpLinkTarget, returnTarget); }
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255); }
public static void FUN_02033AEC(RecompContext ctx) {
Recomp.NoteEntry(33766124u);
// Holds the return address popped by whichever exit reaches L6, so the final CPSR write can take
// its bit 0.
uint poppedTarget = 0u;
uint returnTarget = ctx.R14 & 4294967294u; if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33766130u)) { // L0
goto L0; } if (Recomp.TakePendingResume(33766146u)) { // L1
goto L1; } if (Recomp.TakePendingResume(33766168u)) { // L2
goto L2; } if (Recomp.TakePendingResume(33766176u)) { // L3
goto L3; } if (Recomp.TakePendingResume(33766178u)) { // L4
goto L4; } if (Recomp.TakePendingResume(33766182u)) { // L5
goto L5; } }
Scheduler.Cycles += CPUTiming.FetchCycles(33766112u, 3, true);
Recomp.NoteBlock(ctx, 33766124u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33766124u); }
uint sp = ctx.R13; uint frame = sp - 8u; uint savedR3 = ctx.R3; uint pushAddr = frame; Memory.Write32(pushAddr, savedR3); uint savedLr = ctx.R14; Memory.Write32(pushAddr + 4u, savedLr); Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
ctx.R13 = sp - 8u;
// R3 is the loop index starting at 0, and control enters at the loop test. A count R1 <= 0
// therefore exits at once with R0 unchanged.
ctx.R3 = 0u;
Scheduler.Cycles += CPUTiming.JumpCycles(33766182u, true); goto L5;
L0:
Scheduler.Cycles += CPUTiming.FetchCycles(33766112u, 2, true);
Recomp.NoteBlock(ctx, 33766130u);
if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33766130u); }
// Only Z is needed, because the loop just tests whether the index equals R2.
uint wanted = ctx.R2; uint index = ctx.R3; uint indexDiff = index - wanted; ctx.Z = indexDiff == 0;
// Non-matching entries advance the index and the 4-byte entry pointer. Only entry number R2 is
// examined; for example, with R2 = 2, R0 has moved to base + 8 and the halfword at base + 10 is
// read.
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33766178u, true); goto L4; }
Scheduler.Cycles += CPUTiming.FetchCycles(33766112u, 4, true);
uint entryAddr = ctx.R0; uint idAddr = entryAddr + 2u; uint id = Loads.Halfword(idAddr); ctx.R2 = id;
Scheduler.Cycles += CPUTiming.ReadWordCycles(33766188u);
ctx.R1 = 277u;
uint entryId = ctx.R2; uint specialId = ctx.R1; uint idDiff = entryId - specialId; ctx.Z = idDiff == 0;
// An id of 277 or 155 takes the L1 path; any other id goes to L2.
if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33766146u, true); goto L1; }
Scheduler.Cycles += CPUTiming.FetchCycles(33766112u, 1, true) + CPUTiming.FetchCycles(33766144u, 1, true);
uint otherId = ctx.R2; uint otherImm = 155u; uint otherDiff = otherId - otherImm; ctx.Z = otherDiff == 0; ctx.C = otherId >= otherImm; ctx.V = (int)((otherId ^ otherImm) & (otherId ^ otherDiff)) < 0;
if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33766168u, true); goto L2; }
L1:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766144u, 11, true);
Scheduler.Cycles += CPUTiming.ReadWordCycles(33766192u);
ctx.R1 = 35250668u;
ctx.R0 = 2u;
// The table pointer is read from the fixed word. 2 << 8 = 512, so 12 is written at table + 512.
uint tablePtr = ctx.R1; uint tableAddr = tablePtr; uint table = Loads.Word(tableAddr); ctx.R2 = table;
ctx.R3 = 12u;
uint shiftBase = ctx.R0; uint offset = shiftBase << 8; ctx.R0 = offset;
uint firstTable = ctx.R2; uint firstSlot = firstTable + ctx.R0; uint firstValue = ctx.R3; Memory.Write32(firstSlot, firstValue);
// The table pointer is loaded again before the second store, which writes 11 at table + 516. R0 is
// left at 516 on return.
ctx.R1 = Loads.Word(ctx.R1);
ctx.R2 = 11u;
uint nextBase = ctx.R0; uint nextImm = 4u; uint nextOffset = nextBase + nextImm; ctx.N = (int)nextOffset < 0; ctx.Z = nextOffset == 0; ctx.C = nextOffset < nextBase; ctx.V = (int)((nextBase ^ nextOffset) & (nextImm ^ nextOffset)) < 0;
ctx.R0 = nextOffset;
uint secondTable = ctx.R1; uint secondOffset = ctx.R0; uint secondSlot = secondTable + secondOffset; uint secondValue = ctx.R2; Memory.Write32(secondSlot, secondValue);
uint popSp = ctx.R13; uint popAddr = popSp; ctx.R3 = Memory.Read32(popAddr); uint target = Memory.Read32(popAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
poppedTarget = target;
ctx.R13 = popSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
// A return to the caller goes to L6; a target matching one of this routine's block addresses
// re-enters that block.
if ((target & 4294967294u) == returnTarget) { goto L6; }
uint resumeAddr = target & 4294967294u;
if (resumeAddr > 33766146u)
{
if (resumeAddr == 33766168u) { goto L2; }
if (resumeAddr == 33766178u) { goto L4; }
if (resumeAddr == 33766182u) { goto L5; }
}
else
{
if (resumeAddr == 33766130u) { goto L0; }
if (resumeAddr == 33766146u) { goto L1; }
}
// As in the other exits, an unmatched target within 33766126..33766195 is a JumpError, and any
// other target is handed off.
if ((target & 4294967294u) >= 33766126u && (target & 4294967294u) < 33766196u) { throw Recomp.JumpError("FUN_02033AEC", 33766166u, target); } uint jumpLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, jumpLinkTarget, returnTarget);
goto L6;
L2:
Scheduler.Cycles += CPUTiming.FetchCycles(33766144u, 4, true);
uint zero = 0u; ctx.N = (int)zero < 0; ctx.Z = zero == 0; ctx.R1 = zero;
// R1 = 0, so this reads the entry's first byte and sign-extends it; 0xF0 becomes 0xFFFFFFF0. That
// value is passed to FUN_02033B34 with R1 = 0.
uint stringBase = ctx.R0; uint charAddr = stringBase + ctx.R1; ctx.R0 = (uint)(sbyte)Memory.Read8(charAddr);
Scheduler.Cycles += CPUTiming.JumpCycles(33766196u, true);
ctx.R14 = 33766177u;
Recomp.PushActiveCall(33766176u);
Funcs.FUN_02033B34(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33766176u)) { return; }
L3:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766176u, 1, true);
// After the call the routine returns directly, so the callee's R0 becomes the result.
uint callSp = ctx.R13; uint callPopAddr = callSp; ctx.R3 = Memory.Read32(callPopAddr); uint callTarget = Memory.Read32(callPopAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(callPopAddr, 2, false);
ctx.R13 = callSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
if ((callTarget & 4294967294u) != returnTarget) { uint callResume = callTarget & 4294967294u; if (callResume > 33766146u) { if (callResume == 33766168u) { goto L2; } if (callResume == 33766178u) { goto L4; } if (callResume == 33766182u) { goto L5; } } else { if (callResume == 33766130u) { goto L0; } if (callResume == 33766146u) { goto L1; } } if ((callTarget & 4294967294u) >= 33766126u && (callTarget & 4294967294u) < 33766196u) { throw Recomp.JumpError("FUN_02033AEC", 33766176u, callTarget); } uint callLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, callTarget); Recomp.TailJump(ctx, callLinkTarget, returnTarget); }
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((callTarget & 1u) << 5), 255); return;
L4:
Scheduler.Cycles += CPUTiming.FetchCycles(33766176u, 2, true);
// Advance to the next index and the next 4-byte entry.
uint nextIndex = ctx.R3 + 1u; ctx.R3 = nextIndex;
ctx.R0 += 4u;
L5:
Scheduler.Cycles += CPUTiming.FetchCycles(33766176u, 2, true);
uint loopIndex = ctx.R3; uint loopCount = ctx.R1; uint loopDiff = loopIndex - loopCount; ctx.N = (int)loopDiff < 0; ctx.Z = loopDiff == 0; ctx.C = loopIndex >= loopCount; ctx.V = (int)((loopIndex ^ loopCount) & (loopIndex ^ loopDiff)) < 0;
// N != V is a signed less-than, so the loop runs while (int)R3 < (int)R1. With R1 = 3, it checks
// indices 0, 1 and 2.
if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33766130u, true); goto L0; }
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33766176u, 1, true);
// The loop ended without a match, so R0 points just past the last entry visited and is returned as
// is.
uint exitSp = ctx.R13; uint exitPopAddr = exitSp; ctx.R3 = Memory.Read32(exitPopAddr); uint exitTarget = Memory.Read32(exitPopAddr + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(exitPopAddr, 2, false);
poppedTarget = exitTarget;
ctx.R13 = exitSp + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(exitTarget, (exitTarget & 1u) != 0);
if ((exitTarget & 4294967294u) == returnTarget) { goto L6; }
uint exitResume = exitTarget & 4294967294u;
if (exitResume > 33766146u)
{
if (exitResume == 33766168u) { goto L2; }
if (exitResume == 33766178u) { goto L4; }
}
else
{
if (exitResume == 33766130u) { goto L0; }
if (exitResume == 33766146u) { goto L1; }
}
if (exitResume == 33766182u) { goto L5; }
if ((exitTarget & 4294967294u) >= 33766126u && (exitTarget & 4294967294u) < 33766196u) { throw Recomp.JumpError("FUN_02033AEC", 33766186u, exitTarget); } uint exitLinkTarget = ctx.R14; Recomp.IndirectJump(ctx, exitTarget); Recomp.TailJump(ctx, exitLinkTarget, returnTarget);
// Every return path here sets CPSR bit 5 from bit 0 of the popped address, restoring the caller's
// Thumb state.
L6:
ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((poppedTarget & 1u) << 5), 255); } } } }
