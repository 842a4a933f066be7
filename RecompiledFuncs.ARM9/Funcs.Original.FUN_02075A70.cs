/*
 * Emulates a Thumb routine that saves r2–r6 and lr in a 24-byte frame and passes its entry r0,
 * plus pointers to the two lowest frame slots, to FUN_02075B6C. If that call returns zero, the
 * routine returns -1. Otherwise it passes the entry r0, the word FUN_02075B6C left at sp+4 and the
 * entry r2 and r3 to FUN_02075A98, and returns that call's r0. Each call is wrapped in
 * PushActiveCall and PopActiveCall so that an unwound call can later resume at the label just
 * after it.
 */
using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

        public static void FUN_02075A70(RecompContext ctx)
        {
            NoteEntry(0x2075a70);
            // The caller's return address with the Thumb bit cleared; each exit compares the
            // popped lr against it to tell a plain return from a redirected one.
            uint r14 = ctx.R14 & ~(uint)1;
            // A resumed call jumps straight to the label after the call it was suspended in,
            // skipping the prologue and its cycle charge.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2075a80)) goto L_2075a80;
                if (TakePendingResume(0x2075a90)) goto L_2075a90;
                if (TakePendingResume(0x2075a92)) goto L_2075a92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2075a60, 8, true);
            NoteBlock(ctx, 0x2075a70);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2075a70);
            uint r13 = ctx.R13;
            // Frame layout: sp+0 and sp+4 hold entry r2 and r3, then r4, r5, r6 and lr sit at sp+8
            // through sp+20.
            uint sp14 = r13 - 0x18;
            Memory.Write32(sp14, ctx.R2);
            Memory.Write32(sp14 + 4, ctx.R3);
            Memory.Write32(sp14 + 8, ctx.R4);
            Memory.Write32(sp14 + 12, ctx.R5);
            Memory.Write32(sp14 + 16, ctx.R6);
            Memory.Write32(sp14 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp14, 6, true);
            ctx.R13 = r13 - 24;
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R3;
            // FUN_02075B6C gets pointers to the sp and sp+4 slots, so whatever it stores there
            // replaces the saved r2 and r3; the entry values were copied to r4 and r6 first.
            ctx.R2 = ctx.R13;
            ctx.R3 = ctx.R13 + (uint)4;
            { uint _a = ctx.R0, _b = 0, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R5 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075b6c, true);
            ctx.R14 = 0x2075a81;
            PushActiveCall(0x2075a80);
            Funcs.FUN_02075B6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2075a80)) return;
L_2075a80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2075a80, 2, true);
            { uint _a = ctx.R0, _b = 0, _r = _a - _b; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
            // A zero result from FUN_02075B6C skips the second call and returns -1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2075a92, true);
                goto L_2075a92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2075a80, 6, true);
            // Reads the value FUN_02075B6C left in the sp+4 slot.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R4;
            { uint _a = ctx.R6, _b = 0, _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R3 = _r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2075a98, true);
            ctx.R14 = 0x2075a91;
            PushActiveCall(0x2075a90);
            Funcs.FUN_02075A98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2075a90)) return;
L_2075a90:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2075a80, 1, true);
{ uint sp15 = ctx.R13; uint r15 = sp15;
ctx.R2 = Memory.Read32(r15);
ctx.R3 = Memory.Read32(r15 + 4);
ctx.R4 = Memory.Read32(r15 + 8);
ctx.R5 = Memory.Read32(r15 + 12);
ctx.R6 = Memory.Read32(r15 + 16);
uint tmp16 = Memory.Read32(r15 + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r15, 6, false);
ctx.R13 = sp15 + 24;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp16, (tmp16 & 1) != 0);
// A popped address of 0x2075a92 re-enters the failure path. Any other address from 0x2075a72 up to
// 0x2075a97 throws, and an address outside this routine is followed through IndirectJump and
// TailJump.
if ((tmp16 & ~(uint)1) != r14)
{
if ((tmp16 & ~(uint)1) == 0x2075a92) goto L_2075a92;
if ((tmp16 & ~(uint)1) - 0x2075a72 < 38) throw JumpError("FUN_02075A70", 0x2075a90, tmp16);
uint tmp17 = ctx.R14;
IndirectJump(ctx, tmp16);
TailJump(ctx, tmp17, r14);
}
// Bit 5 (T) is copied from the return address's low bit, so an odd return address resumes in
// Thumb state.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp16 & 1u) << 5, 0xFF); return; }
L_2075a92:
            uint tmp20;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2075a80, 3, true);
                // Zero followed by a bitwise NOT gives r0 = 0xFFFFFFFF, that is -1, with N set and
                // Z clear.
                ctx.R0 = 0;
{ uint _x = ctx.R0; uint _r = ~_x; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.R0 = _r; }
{ uint sp19 = ctx.R13; uint r19 = sp19;
ctx.R2 = Memory.Read32(r19);
ctx.R3 = Memory.Read32(r19 + 4);
ctx.R4 = Memory.Read32(r19 + 8);
ctx.R5 = Memory.Read32(r19 + 12);
ctx.R6 = Memory.Read32(r19 + 16);
tmp20 = Memory.Read32(r19 + 20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r19, 6, false);
ctx.R13 = sp19 + 24;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp20, (tmp20 & 1) != 0);
if ((tmp20 & ~(uint)1) != r14)
{
// A popped address of 0x2075a92 runs the failure path again, through the loop instead of a goto.
if ((tmp20 & ~(uint)1) == 0x2075a92) continue;
if ((tmp20 & ~(uint)1) - 0x2075a72 < 38) throw JumpError("FUN_02075A70", 0x2075a96, tmp20);
uint tmp21 = ctx.R14;
IndirectJump(ctx, tmp20);
TailJump(ctx, tmp21, r14);
}
break; }
            }
            // Same Thumb-bit handling as the exit after the second call.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp20 & 1u) << 5, 0xFF);
        }

    }
}
