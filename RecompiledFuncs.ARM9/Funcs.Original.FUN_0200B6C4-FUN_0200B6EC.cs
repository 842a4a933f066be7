/*
 * Two guest functions run in Thumb state against a shared RecompContext register file, with Memory
 * for loads and stores and Scheduler.Cycles charged for each fetched block, stack transfer and
 * branch. Each one saves registers on the guest stack, calls helper routines through ctx with
 * arguments in R0 to R3, tests R0 after chosen calls and returns through an epilogue that pops the
 * saved return address. FUN_0200B6C4 chains three helper calls, and FUN_0200B6EC builds a 40-byte
 * record on its stack frame and passes it on. Both can be re-entered mid-body: a pending resume
 * address jumps straight to the label after the matching call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using ARM = LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Saves R4 and LR and keeps the R0 argument in R4. It returns in R0 the nonzero result
            /// of FUN_0200ACE8(1, 5) if there is one. Otherwise it calls FUN_0200AB88(11,
            /// argument), then returns the nonzero result of FUN_0200ABE0(11, 0), else 2. For
            /// example, zero from both checks gives 2.
            /// </summary>
            public static void FUN_0200B6C4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200B6C4);
                // __entryLR is the caller's return address with the Thumb bit cleared, and the
                // epilogue compares the popped address with it. When a resume is pending, each
                // TakePendingResume checks one post-call address and, on a match, skips the
                // prologue. So the registers pushed in the earlier run must still be on the guest
                // stack.
                var __entryLR = ctx.R14 & ~1u;if (Recomp.HasPendingResume){if (Recomp.TakePendingResume(0x0200B6D0)) goto L_0200B6D0;if (Recomp.TakePendingResume(0x0200B6DC)) goto L_0200B6DC;if (Recomp.TakePendingResume(0x0200B6E4)) goto L_0200B6E4;if (Recomp.TakePendingResume(0x0200B6EA)) goto L_0200B6EA;}
                Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6C0, 6, true);                Recomp.NoteBlock(ctx, 0x0200B6C4);
                // Pending scheduler events are serviced once the cycle count reaches NextEvent,
                // before the body's first instruction.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B6C4);
                var _sp0 = ctx.R13;
                // Pushes R4 and LR as a two-word block just below SP, R4 at the lower address,
                // then lowers SP by 8; the epilogue reads them back in the same order.
                var _saveAddr0 = _sp0 - 8;
                Memory.Write32(_saveAddr0, ctx.R4);
                Memory.Write32(_saveAddr0 + 4, ctx.R14);
                Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_saveAddr0, 2, true);
                ctx.R13 = _sp0 - 8;
                // Adding zero copies R0 into R4 while setting C and V; N and Z keep their previous
                // values.
                uint __t30 = ctx.R0;
uint __a31 = 0u;
uint __r32 = __t30 + __a31;
ctx.C = __r32 < __t30;ctx.V = ((__t30 ^ __r32) & (__a31 ^ __r32) & 0x80000000u) != 0;
ctx.R4 = __r32;
ctx.R0 = 1u;
uint __v33 = 5u;ctx.N = (int)__v33 < 0;ctx.Z = __v33 == 0u;ctx.R1 = __v33;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200ACE8, true);
// The return address has bit 0 set, so a return through it continues in Thumb state after the
// call; PushActiveCall records the same address without that bit.
ctx.R14 = 0x0200B6D1;
Recomp.PushActiveCall(0x0200B6D0);
FUN_0200ACE8(ctx);
Recomp.PopActiveCall();
// If the callee started an unwind, this function returns at once unless TryResumeAt accepts this
// return address, in which case execution carries on at the label.
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B6D0)) return;
L_0200B6D0:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6C0, 2, true);
uint __t34 = ctx.R0;
uint __a35 = 0u;
uint __r36 = __t34 - __a35;
ctx.N = (int)__r36 < 0;ctx.Z = __r36 == 0u;ctx.C = __t34 >= __a35;ctx.V = ((__t34 ^ __a35) & (__t34 ^ __r36) & 0x80000000u) != 0;
// A nonzero R0 from FUN_0200ACE8 goes straight to the epilogue and is returned unchanged.
if (ctx.Z != true) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B6EA, true); goto L_0200B6EA; }
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6C0, 4, true);
ctx.R0 = 11u;
uint __t37 = ctx.R4;
uint __a38 = 0u;
uint __r39 = __t37 + __a38;
ctx.N = (int)__r39 < 0;ctx.Z = __r39 == 0u;ctx.C = __r39 < __t37;ctx.V = ((__t37 ^ __r39) & (__a38 ^ __r39) & 0x80000000u) != 0;
ctx.R1 = __r39;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200AB88, true);
ctx.R14 = 0x0200B6DD;
Recomp.PushActiveCall(0x0200B6DC);
FUN_0200AB88(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B6DC)) return;
L_0200B6DC:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6C0, 2, true) + ARM.CPUTiming.FetchCycles(0x0200B6E0, 2, true);
ctx.R0 = 11u;
uint __v40 = 0u;ctx.N = (int)__v40 < 0;ctx.Z = __v40 == 0u;ctx.R1 = __v40;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200ABE0, true);
ctx.R14 = 0x0200B6E5;
Recomp.PushActiveCall(0x0200B6E4);
FUN_0200ABE0(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B6E4)) return;
L_0200B6E4:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6E0, 2, true);
uint __t41 = ctx.R0;
uint __a42 = 0u;
uint __r43 = __t41 - __a42;
ctx.N = (int)__r43 < 0;ctx.Z = __r43 == 0u;ctx.C = __t41 >= __a42;ctx.V = ((__t41 ^ __a42) & (__t41 ^ __r43) & 0x80000000u) != 0;
// A nonzero result from FUN_0200ABE0 is returned; zero falls through and 2 is returned instead.
if (ctx.Z != true) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B6EA, true); goto L_0200B6EA; }
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6E0, 1, true);
uint __v44 = 2u;ctx.N = (int)__v44 < 0;ctx.Z = __v44 == 0u;ctx.R0 = __v44;
L_0200B6EA:;
uint _pc2;
while (true)
{
// The loop lets a popped address equal to the epilogue's own label run the pop again.
Scheduler.Cycles += 1 + ARM.CPUTiming.FetchCycles(0x0200B6E0, 1, true);
var _sp2 = ctx.R13;
ctx.R4 = Memory.Read32(_sp2);
_pc2 = Memory.Read32(_sp2 + 4);
Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_sp2, 2, false);
ctx.R13 = _sp2 + 8;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_pc2, (_pc2 & 1) != 0);
// A popped address other than the entry return address is dispatched. It can loop back into this
// epilogue, or raise an error if it lands elsewhere inside the function (0x0200B6C6 to 0x0200B6EB,
// since the unsigned difference is below 0x26). Anything else becomes an indirect jump followed by
// TailJump with the current LR and the entry address.
var __nT = _pc2 & ~1u;if (__nT != __entryLR) { if (__nT == 0x0200B6EA) continue; if (__nT - 0x0200B6C6 < 0x26) throw Recomp.JumpError("FUN_0200B6C4", 0x0200B6EA, _pc2); uint __retLR = ctx.R14; Recomp.IndirectJump(ctx, _pc2); Recomp.TailJump(ctx, __retLR, __entryLR); }
break;
}
// Bit 5 of CPSR (Thumb) is taken from bit 0 of the return address, so execution continues in the
// caller's instruction set.
ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pc2 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Takes four register arguments and one halfword from the caller's stack. It returns
            /// the nonzero result of FUN_0200ACE8(1, 2), or 6 when the second argument is zero.
            /// Otherwise it works through the object at the second argument, fills a 40-byte record
            /// on its frame and returns the nonzero result of FUN_0200AC54(record, 40), else 2.
            /// </summary>
            public static void FUN_0200B6EC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200B6EC);
                // Ten resume points let an interrupted run continue without repeating the
                // prologue: seven post-call labels plus the branch targets 0x0200B70E, 0x0200B748
                // and 0x0200B76A.
                var __entryLR = ctx.R14 & ~1u;if (Recomp.HasPendingResume){if (Recomp.TakePendingResume(0x0200B700)) goto L_0200B700;if (Recomp.TakePendingResume(0x0200B70E)) goto L_0200B70E;if (Recomp.TakePendingResume(0x0200B718)) goto L_0200B718;if (Recomp.TakePendingResume(0x0200B71C)) goto L_0200B71C;if (Recomp.TakePendingResume(0x0200B730)) goto L_0200B730;if (Recomp.TakePendingResume(0x0200B746)) goto L_0200B746;if (Recomp.TakePendingResume(0x0200B748)) goto L_0200B748;if (Recomp.TakePendingResume(0x0200B752)) goto L_0200B752;if (Recomp.TakePendingResume(0x0200B764)) goto L_0200B764;if (Recomp.TakePendingResume(0x0200B76A)) goto L_0200B76A;}
                Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B6E0, 10, true);                Recomp.NoteBlock(ctx, 0x0200B6EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200B6EC);
                var _sp3 = ctx.R13;
                // Saves R3 to R7 and LR in a 24-byte block, then reserves 40 more bytes for the
                // local record. Saved R3 therefore sits at SP+40, and the caller's stack arguments
                // begin at SP+64.
                var _saveAddr3 = _sp3 - 24;
                Memory.Write32(_saveAddr3, ctx.R3);
                Memory.Write32(_saveAddr3 + 4, ctx.R4);
                Memory.Write32(_saveAddr3 + 8, ctx.R5);
                Memory.Write32(_saveAddr3 + 12, ctx.R6);
                Memory.Write32(_saveAddr3 + 16, ctx.R7);
                Memory.Write32(_saveAddr3 + 20, ctx.R14);
                Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_saveAddr3, 6, true);
                ctx.R13 = _sp3 - 24;
                ctx.R13 = ctx.R13 - 40;
                // The arguments move into callee-saved registers before the call overwrites R0 to
                // R3: R7 gets the first, R5 the second, R4 the third and R6 the fourth.
                ctx.R7 = ctx.R0;
ctx.R5 = ctx.R1;
ctx.R0 = 1u;
ctx.R1 = 2u;
ctx.R4 = ctx.R2;
uint __t46 = ctx.R3;
uint __a47 = 0u;
uint __r48 = __t46 + __a47;
ctx.N = (int)__r48 < 0;ctx.Z = __r48 == 0u;ctx.C = __r48 < __t46;ctx.V = ((__t46 ^ __r48) & (__a47 ^ __r48) & 0x80000000u) != 0;
ctx.R6 = __r48;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200ACE8, true);
ctx.R14 = 0x0200B701;
Recomp.PushActiveCall(0x0200B700);
FUN_0200ACE8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B700)) return;
L_0200B700:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B700, 2, true);
uint __t49 = ctx.R0;
uint __a50 = 0u;
uint __r51 = __t49 - __a50;
ctx.N = (int)__r51 < 0;ctx.Z = __r51 == 0u;ctx.C = __t49 >= __a50;ctx.V = ((__t49 ^ __a50) & (__t49 ^ __r51) & 0x80000000u) != 0;
if (ctx.Z != true) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B76A, true); goto L_0200B76A; }
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B700, 2, true);
uint __t52 = ctx.R5;
uint __a53 = 0u;
uint __r54 = __t52 - __a53;
ctx.Z = __r54 == 0u;ctx.C = __t52 >= __a53;ctx.V = ((__t52 ^ __a53) & (__t52 ^ __r54) & 0x80000000u) != 0;
// A zero second argument takes the early exit below, which returns 6; any other value continues at
// 0x0200B70E.
if (ctx.Z != true) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B70E, true); goto L_0200B70E; }
Scheduler.Cycles += 1 + ARM.CPUTiming.FetchCycles(0x0200B700, 3, true);
// The early exit releases the 40-byte local area first, so the pop finds the saved registers at
// SP.
ctx.R13 = ctx.R13 + 40;
uint __v55 = 6u;ctx.N = (int)__v55 < 0;ctx.Z = __v55 == 0u;ctx.R0 = __v55;
var _sp4 = ctx.R13;
ctx.R3 = Memory.Read32(_sp4);
ctx.R4 = Memory.Read32(_sp4 + 4);
ctx.R5 = Memory.Read32(_sp4 + 8);
ctx.R6 = Memory.Read32(_sp4 + 12);
ctx.R7 = Memory.Read32(_sp4 + 16);
var _pc4 = Memory.Read32(_sp4 + 20);
Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_sp4, 6, false);
ctx.R13 = _sp4 + 24;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_pc4, (_pc4 & 1) != 0);
// A popped address naming one of this function's branch labels jumps there. Any other address from
// 0x0200B6EE to 0x0200B76D is an error, and anything else is an indirect tail jump.
var __nT2 = _pc4 & ~1u;if (__nT2 != __entryLR) { if (__nT2 == 0x0200B70E) goto L_0200B70E; if (__nT2 == 0x0200B748) goto L_0200B748; if (__nT2 == 0x0200B752) goto L_0200B752; if (__nT2 == 0x0200B76A) goto L_0200B76A;
if (__nT2 - 0x0200B6EE < 0x80) throw Recomp.JumpError("FUN_0200B6EC", 0x0200B70C, _pc4); uint __retLR4 = ctx.R14; Recomp.IndirectJump(ctx, _pc4); Recomp.TailJump(ctx, __retLR4, __entryLR); }
ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pc4 & 1) << 5), 0xFF);
return;
L_0200B70E:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B700, 5, true);
// FUN_02003B9C gets the second argument in R0 and twice the halfword stored at it in R1; C takes
// the bit shifted out.
ctx.R1 = Loads.Halfword(ctx.R5);
uint __t56 = ctx.R5;
uint __a57 = 0u;
uint __r58 = __t56 + __a57;
ctx.V = ((__t56 ^ __r58) & (__a57 ^ __r58) & 0x80000000u) != 0;
ctx.R0 = __r58;
uint __v59 = ctx.R1 << 1;
ctx.N = (int)__v59 < 0;ctx.Z = __v59 == 0u;ctx.C = (ctx.R1 & 0x80000000u) != 0;
ctx.R1 = __v59;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x02003B9C, false);
ctx.R14 = 0x0200B719;
Recomp.PushActiveCall(0x0200B718);
FUN_02003B9C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B718)) return;
L_0200B718:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B700, 2, true);
// FUN_0200AC9C receives whatever R0 and R1 FUN_02003B9C left, and its R0 result serves as a base
// address just below.
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200AC9C, true);
ctx.R14 = 0x0200B71D;
Recomp.PushActiveCall(0x0200B71C);
FUN_0200AC9C(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B71C)) return;
L_0200B71C:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B700, 2, true) + ARM.CPUTiming.FetchCycles(0x0200B720, 8, true);
// 21 << 4 = 336, so the halfword at R0+336 is cleared. The offset then drops to 332 and the word
// at R0+332 is cleared, both with R1 = 0.
ctx.R2 = 21u;
ctx.R2 = ctx.R2 << 4;
ctx.R1 = 0u;
Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
ctx.R2 = ctx.R2 - 4;
Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
// FUN_0200AB88 is called with 12 and the first argument.
ctx.R0 = 12u;
uint __t60 = ctx.R7;
uint __a61 = 0u;
uint __r62 = __t60 + __a61;
ctx.N = (int)__r62 < 0;ctx.Z = __r62 == 0u;ctx.C = __r62 < __t60;ctx.V = ((__t60 ^ __r62) & (__a61 ^ __r62) & 0x80000000u) != 0;
ctx.R1 = __r62;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200AB88, true);
ctx.R14 = 0x0200B731;
Recomp.PushActiveCall(0x0200B730);
FUN_0200AB88(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B730)) return;
L_0200B730:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B720, 6, true);
// Starts the 40-byte record at SP: halfword 12 at offset 0 and the second argument at offset 4.
ctx.R0 = 12u;
ctx.R1 = ctx.R13;
Memory.Write16(ctx.R1, (ushort)ctx.R0);
Memory.Write32(ctx.R13 + 4, ctx.R5);
uint __t63 = ctx.R4;
uint __a64 = 0u;
uint __r65 = __t63 - __a64;
ctx.Z = __r65 == 0u;ctx.C = __t63 >= __a64;ctx.V = ((__t63 ^ __a64) & (__t63 ^ __r65) & 0x80000000u) != 0;
// A zero third argument leads to FUN_01FF98E8(SP+8, 0, 24). Otherwise FUN_01FF9A60 is called with
// the third argument, SP+8 and 24; either way the 24 bytes at offsets 8 to 31 are the target.
if (ctx.Z) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B748, true); goto L_0200B748; }
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B720, 2, true) + ARM.CPUTiming.FetchCycles(0x0200B740, 3, true);
uint __t66 = ctx.R4;
uint __a67 = 0u;
uint __r68 = __t66 + __a67;
ctx.C = __r68 < __t66;ctx.V = ((__t66 ^ __r68) & (__a67 ^ __r68) & 0x80000000u) != 0;
ctx.R0 = __r68;
ctx.R1 = ctx.R13 + 8;
uint __v69 = 24u;ctx.N = (int)__v69 < 0;ctx.Z = __v69 == 0u;ctx.R2 = __v69;
// These two helper calls charge a flat 2 cycles rather than JumpCycles.
Scheduler.Cycles += 2;
ctx.R14 = 0x0200B747;
Recomp.PushActiveCall(0x0200B746);
FUN_01FF9A60(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B746)) return;
L_0200B746:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B740, 1, true);
// Skips the zero-argument path and joins it at 0x0200B752.
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B752, true);
goto L_0200B752;
L_0200B748:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B740, 5, true);
ctx.R0 = ctx.R13 + 8;
ctx.R1 = 0u;
uint __v70 = 24u;ctx.N = (int)__v70 < 0;ctx.Z = __v70 == 0u;ctx.R2 = __v70;
Scheduler.Cycles += 2;
ctx.R14 = 0x0200B753;
Recomp.PushActiveCall(0x0200B752);
FUN_01FF98E8(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B752)) return;
L_0200B752:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B740, 7, true) + ARM.CPUTiming.FetchCycles(0x0200B760, 2, true);
// Finishes the record with the fourth argument at offset 32. Offset 38 gets the halfword read from
// SP+64, the first value the caller placed on its stack.
Memory.Write32(ctx.R13 + 32, ctx.R6);
ctx.R0 = ctx.R13 + 64;
ctx.R1 = Loads.Halfword(ctx.R0);
ctx.R0 = ctx.R13;
Memory.Write16(ctx.R0 + 38, (ushort)ctx.R1);
ctx.R0 = ctx.R13;
// FUN_0200AC54 receives the record's address in R0 and its size, 40, in R1.
uint __v71 = 40u;ctx.N = (int)__v71 < 0;ctx.Z = __v71 == 0u;ctx.R1 = __v71;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200AC54, true);
ctx.R14 = 0x0200B765;
Recomp.PushActiveCall(0x0200B764);
FUN_0200AC54(ctx);
Recomp.PopActiveCall();
if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200B764)) return;
L_0200B764:;
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B760, 2, true);
uint __t72 = ctx.R0;
uint __a73 = 0u;
uint __r74 = __t72 - __a73;
ctx.N = (int)__r74 < 0;ctx.Z = __r74 == 0u;ctx.C = __t72 >= __a73;ctx.V = ((__t72 ^ __a73) & (__t72 ^ __r74) & 0x80000000u) != 0;
// A nonzero R0 is returned as is; zero becomes 2.
if (ctx.Z != true) { Scheduler.Cycles += ARM.CPUTiming.JumpCycles(0x0200B76A, true); goto L_0200B76A; }
Scheduler.Cycles += ARM.CPUTiming.FetchCycles(0x0200B760, 1, true);
uint __v75 = 2u;ctx.N = (int)__v75 < 0;ctx.Z = __v75 == 0u;ctx.R0 = __v75;
L_0200B76A:;
uint _pc5;
while (true)
{
Scheduler.Cycles += 1 + ARM.CPUTiming.FetchCycles(0x0200B760, 2, true);
// The 40-byte local area is released on every pass, before the six saved words are popped.
ctx.R13 = ctx.R13 + 40;
var _sp5 = ctx.R13;
ctx.R3 = Memory.Read32(_sp5);
ctx.R4 = Memory.Read32(_sp5 + 4);
ctx.R5 = Memory.Read32(_sp5 + 8);
ctx.R6 = Memory.Read32(_sp5 + 12);
ctx.R7 = Memory.Read32(_sp5 + 16);
_pc5 = Memory.Read32(_sp5 + 20);
Scheduler.Cycles -= ARM.CPUTiming.SequentialSaving(_sp5, 6, false);
ctx.R13 = _sp5 + 24;
Scheduler.Cycles += ARM.CPUTiming.JumpCycles(_pc5, (_pc5 & 1) != 0);
// A popped address equal to this label restarts the loop, so the frame release and pop happen
// again.
var __nT3 = _pc5 & ~1u;if (__nT3 != __entryLR) { if (__nT3 == 0x0200B70E) goto L_0200B70E; if (__nT3 == 0x0200B748) goto L_0200B748; if (__nT3 == 0x0200B752) goto L_0200B752; if (__nT3 == 0x0200B76A) continue;
if (__nT3 - 0x0200B6EE < 0x80) throw Recomp.JumpError("FUN_0200B6EC", 0x0200B76C, _pc5); uint __retLR5 = ctx.R14; Recomp.IndirectJump(ctx, _pc5); Recomp.TailJump(ctx, __retLR5, __entryLR); }
break;
}
ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pc5 & 1) << 5), 0xFF);
            }
        }
    }
}
