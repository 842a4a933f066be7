/*
 * Runs an ARM9 Thumb routine on the argument in R0. It builds a 16-byte stack record from that
 * argument and the result of FUN_020A532C, then uses FUN_02032CE4 and FUN_02032D04 to get bytes
 * and a 16-bit value that go to a function read from a global object's table. That call's result,
 * sometimes with a bit test and FUN_0203356C, sets a 0 or 1 flag, which is passed with the
 * argument to FUN_020A4490. Each call is followed by a label, so resumed or unwinding execution
 * can re-enter just after it.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02033804(RecompContext ctx)
        {
Recomp.NoteEntry(0x2033804);
// Entry link address with bit 0 cleared; the epilogue compares the popped return address with it
// to tell a normal return from a jump.
var r14 = ctx.R14 & 0xFFFFFFFE;
// When a resume is pending, execution jumps straight to the label after the matching call and
// skips the work already done.
if (Recomp.HasPendingResume) {
if (Recomp.TakePendingResume(0x203380E)) goto l_0_203380E;
if (Recomp.TakePendingResume(0x2033820)) goto l_0_2033820;
if (Recomp.TakePendingResume(0x203382E)) goto l_0_203382E;
if (Recomp.TakePendingResume(0x203384A)) goto l_0_203384A;
if (Recomp.TakePendingResume(0x203385C)) goto l_0_203385C;
if (Recomp.TakePendingResume(0x2033864)) goto l_0_2033864;
if (Recomp.TakePendingResume(0x2033868)) goto l_0_2033868;
if (Recomp.TakePendingResume(0x2033870)) goto l_0_2033870;
if (Recomp.TakePendingResume(0x2033878)) goto l_0_2033878;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033800u, 5, true);
Recomp.NoteBlock(ctx, 0x2033804);
// Lets scheduled events run once the cycle count reaches the next event time.
if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2033804);
uint tmp_func_ptr;
var v_0 = ctx.R13;
// Pushes R3–R7 and the link register as six words (24 bytes); the stack pointer then drops 16 more
// bytes for the local record.
var v_1 = v_0 - 24;
Memory.Write32(v_1, ctx.R3);
Memory.Write32(v_1+4, ctx.R4);
Memory.Write32(v_1+8, ctx.R5);
Memory.Write32(v_1+12, ctx.R6);
Memory.Write32(v_1+16, ctx.R7);
Memory.Write32(v_1+20, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(v_1, 6, true);
ctx.R13 = v_0 - 24;
ctx.R13 = ctx.R13 - 16;
var v_2 = ctx.R0;
var v_3 = v_2 + 0;
// Adding zero copies R0 into R4 and sets N and Z from it; C and V come out clear because the sum
// equals the operand.
ctx.N = (int)(v_3) < 0; ctx.Z = (v_3) == 0; ctx.C = v_3 < v_2; ctx.V = (int)((v_2 ^ v_3) & (0 ^ v_3)) < 0;
ctx.R4 = v_3;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532Cu, true);
ctx.R14 = 0x203380F;
Recomp.PushActiveCall(0x203380E);
Funcs.FUN_020A532C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203380E)) return;
l_0_203380E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033800u, 9, true);
ctx.R7 = ctx.R13;
// Record layout: offsets 0 and 8 hold the FUN_020A532C result and offsets 4 and 12 hold the
// argument; the record's address goes to FUN_02032CE4 with R1 = 0.
Memory.Write32(ctx.R13+8, ctx.R0);
Memory.Write32(ctx.R13, ctx.R0);
var v_4 = ctx.R7;
var v_5 = v_4 + 0;
ctx.C = v_5 < v_4; ctx.V = (int)((v_4 ^ v_5) & (0 ^ v_5)) < 0;
ctx.R0 = v_5;
var v_6 = 0u;
ctx.N = (int)(v_6) < 0; ctx.Z = (v_6) == 0;
ctx.R1 = v_6;
Memory.Write32(ctx.R13+12, ctx.R4);
Memory.Write32(ctx.R13+4, ctx.R4);
Scheduler.Cycles += CPUTiming.JumpCycles(0x2032CE4u, true);
ctx.R14 = 0x2033821;
Recomp.PushActiveCall(0x2033820);
Funcs.FUN_02032CE4(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2033820)) return;
l_0_2033820:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033820u, 7, true);
ctx.R6 = ctx.R0;
ctx.R5 = 1;
var v_7 = ctx.R7;
var v_8 = v_7 + 0;
ctx.C = v_8 < v_7; ctx.V = (int)((v_7 ^ v_8) & (0 ^ v_8)) < 0;
ctx.R0 = v_8;
var v_9 = 1u;
ctx.N = (int)(v_9) < 0; ctx.Z = (v_9) == 0;
ctx.R1 = v_9;
// Sign-extended byte at offset 1 of the pointer returned by FUN_02032CE4, kept in R4 until it
// becomes R1 for the table call.
ctx.R4 = (uint)(sbyte)Memory.Read8(ctx.R6+ctx.R5);
Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04u, true);
ctx.R14 = 0x203382F;
Recomp.PushActiveCall(0x203382E);
Funcs.FUN_02032D04(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203382E)) return;
l_0_203382E:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033820u, 9, true) + CPUTiming.FetchCycles(0x2033840u, 5, true);
ctx.R1 = 3;
ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R6+ctx.R1);
// R2 is the low half of the FUN_02032D04 result ORed with the signed byte at R6+3 shifted left 8,
// cut to 16 bits: result 0x10034 with byte 0x05 gives 0x0534, and with byte 0xFF gives 0xFF34.
ctx.R0 = ctx.R0 << 16;
ctx.R0 = ctx.R0 >> 16;
ctx.R1 = ctx.R1 << 8;
ctx.R0 = ctx.R0 | ctx.R1;
ctx.R0 = ctx.R0 << 16;
ctx.R2 = ctx.R0 >> 16;
Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2033880u);
ctx.R0 = 0x219C0D0;
var v_10 = ctx.R4;
var v_11 = v_10 + 0;
ctx.N = (int)(v_11) < 0; ctx.Z = (v_11) == 0; ctx.C = v_11 < v_10; ctx.V = (int)((v_10 ^ v_11) & (0 ^ v_11)) < 0;
ctx.R1 = v_11;
// Follows the pointer at the fixed address to an object, then calls the function at offset 28+12 =
// 40 of its first word, with R0 = object.
ctx.R0 = Loads.Word(ctx.R0);
ctx.R3 = Loads.Word(ctx.R0);
ctx.R3 = Loads.Word(ctx.R3+28+12);
tmp_func_ptr = ctx.R3;
ctx.R14 = 0x203384B;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_func_ptr, (tmp_func_ptr & 1) == 1);
ctx.R14 = 0x203384B;
Recomp.LookupFunc(tmp_func_ptr).Invoke(ctx);
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203384A)) return;
l_0_203384A:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033840u, 2, true);
var r0 = ctx.R0;
ctx.Z = r0 == 0;
// A zero result goes straight to the final call with R5 still 1.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x2033870u, true);
goto l_0_2033870 ;
}
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033840u, 6, true);
ctx.R0 = Loads.Word(ctx.R0+8);
// Shifting left 29 and then right 31 isolates bit 2 of the halfword at offset 36; R5 stays 1 only
// when that bit is set.
ctx.R1 = Loads.Halfword(ctx.R0+36);
ctx.R1 = ctx.R1 << 29;
ctx.R1 = ctx.R1 >> 31;
var v_12 = ctx.R1 - 1;
ctx.Z = (v_12) == 0;
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x203385Cu, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033840u, 1, true);
ctx.R5 = 0;
}
l_0_203385C:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033840u, 2, true);
var v_13 = ctx.R5;
var v_14 = 0u;
var v_15 = v_13 - v_14;
ctx.N = (int)(v_15) < 0; ctx.Z = (v_15) == 0; ctx.C = v_13 >= v_14; ctx.V = (int)((v_13 ^ v_14) & (v_13 ^ v_15)) < 0;
// A nonzero R5 skips FUN_0203356C; R5 = 0 runs it, with R0 set to the object read at offset 8 of
// the table call's result and R1 = 0.
if (ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x2033864u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033860u, 2, true);
ctx.R5 = 1;
Scheduler.Cycles += CPUTiming.JumpCycles(0x2033870u, true);
goto l_0_2033870 ;
}
l_0_2033864:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033860u, 2, true);
Scheduler.Cycles += CPUTiming.JumpCycles(0x203356Cu, true);
ctx.R14 = 0x2033869;
Recomp.PushActiveCall(0x2033868);
Funcs.FUN_0203356C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2033868)) return;
l_0_2033868:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033860u, 3, true);
// R5 ends as 1 if FUN_0203356C returned nonzero, else 0.
ctx.R5 = 1;
var r1 = ctx.R0;
ctx.Z = r1 == 0;
if (!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(0x2033870u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033860u, 1, true);
ctx.R5 = 0;
}
l_0_2033870:
Scheduler.Cycles += CPUTiming.FetchCycles(0x2033860u, 4, true);
// Reloads the argument from offset 4 of the record.
ctx.R0 = Loads.Word(ctx.R13+4);
var v_16 = ctx.R5;
var v_17 = v_16 + 0;
ctx.N = (int)(v_17) < 0; ctx.Z = (v_17) == 0; ctx.C = v_17 < v_16; ctx.V = (int)((v_16 ^ v_17) & (0 ^ v_17)) < 0;
ctx.R1 = v_17;
Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490u, true);
ctx.R14 = 0x2033879;
Recomp.PushActiveCall(0x2033878);
Funcs.FUN_020A4490(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2033878)) return;
l_0_2033878:
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2033860u, 3, true);
var v_18 = 1u;
ctx.N = (int)(v_18) < 0; ctx.Z = (v_18) == 0;
ctx.R0 = v_18;
ctx.R13 = ctx.R13 + 16;
var v_19 = ctx.R13;
var v_20 = v_19 + 0;
ctx.R3 = Memory.Read32(v_20);
ctx.R4 = Memory.Read32(v_20+4);
ctx.R5 = Memory.Read32(v_20+8);
ctx.R6 = Memory.Read32(v_20+12);
ctx.R7 = Memory.Read32(v_20+16);
var v_21 = Memory.Read32(v_20+20);
Scheduler.Cycles -= CPUTiming.SequentialSaving(v_20, 6, false);
ctx.R13 = v_19 + 24;
tmp_func_ptr = v_21;
Scheduler.Cycles += CPUTiming.JumpCycles(tmp_func_ptr, (tmp_func_ptr & 1) == 1);
// A return address that differs from the entry link is treated as a jump: known labels are taken
// directly, other addresses from 0x2033806 below 0x2033884 raise a jump error, and the rest go
// through IndirectJump and TailJump.
if ((tmp_func_ptr & ~((uint)1)) != r14) {
switch (tmp_func_ptr & ~((uint)1)) {
case 0x203384Au: goto l_0_203384A;
case 0x203385Cu: goto l_0_203385C;
case 0x2033864u: goto l_0_2033864;
case 0x2033870u: goto l_0_2033870;
default: // Unable to resolve jump target
if ((tmp_func_ptr & ~((uint)1)) - 0x2033806 < 0x7E) throw Recomp.JumpError("FUN_02033804", 0x203387Cu, tmp_func_ptr);
var r11 = ctx.R14;
Recomp.IndirectJump(ctx, tmp_func_ptr);
Recomp.TailJump(ctx, r11, r14);
break;
}
}
// Sets the Thumb state bit from bit 0 of the return address.
ctx.WriteCPSR((ctx.CPSR & ~((uint)(1u << 5))) | (((tmp_func_ptr & 1) & 1) << 5), 0xFF);
        }
    }
}
