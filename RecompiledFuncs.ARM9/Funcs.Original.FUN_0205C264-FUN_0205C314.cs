/*
 * Runs three ARM9 Thumb routines against the emulated registers and memory in ctx, adding each
 * step's cost to Scheduler.Cycles and copying every push, pop and call of the guest code.
 * FUN_0205C264 saves R3-R7 and LR, does a one-time setup guarded by bit 0 of the word at
 * 0x0219C0F8+16, then calls FUN_0205C0EC with 5 and its own R0. On a nonzero result it either
 * fills words of a block reached through 0x0219E1EC or, for a zero argument, writes zero through
 * FUN_0205C314. FUN_0205C314 stores R1 at R0+24 and then calls one of two routines, depending on
 * whether R1 is zero. All three routines can be re-entered at the point after a call through the
 * pending-resume checks, and all three compare each popped return address with the caller's.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
            /// <summary>
            /// The R0 argument is kept in R5 across every call. R4 holds the current base pointer,
            /// R6 the constant 1 and R7 the address 0x0219C22C. The push below saves the caller's
            /// copies of these registers and the pops restore them.
            /// </summary>
            public static void FUN_0205C264(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205C264u);
                // Bit 0 is cleared so that later comparisons with a popped return address ignore
                // the Thumb bit. A popped target equal to this value is a plain return to the
                // caller.
                var __return_pc = ctx.R14 & ~1u;
                // With a resume pending, each call site's return address is tried in order. The
                // first match jumps to the label just after that call, which skips the prologue
                // and the work already done. If none match, execution falls through and starts
                // from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205C27Au)) goto L0;
                    if (Recomp.TakePendingResume(0x0205C28Eu)) goto L1;
                    if (Recomp.TakePendingResume(0x0205C294u)) goto L2;
                    if (Recomp.TakePendingResume(0x0205C29Cu)) goto L3;
                    if (Recomp.TakePendingResume(0x0205C2B4u)) goto L4;
                    if (Recomp.TakePendingResume(0x0205C2C4u)) goto L5;
                    if (Recomp.TakePendingResume(0x0205C2CEu)) goto L6;
                    if (Recomp.TakePendingResume(0x0205C2D8u)) goto L7;
                    if (Recomp.TakePendingResume(0x0205C2DAu)) goto L8;
                    if (Recomp.TakePendingResume(0x0205C2E2u)) goto L9;
                    if (Recomp.TakePendingResume(0x0205C2EAu)) goto L10;
                } // end resume
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C260u, 7, true);
                Recomp.NoteBlock(ctx, (uint)0x0205C264u);
                // Scheduler events that are due are handled before any guest state changes, once
                // the running cycle count reaches NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)0x0205C264u);
                // Builds a six-word frame: R3 at SP-24, then R4 through R7, and LR at SP-4, after
                // which SP drops by 24. Both epilogues at L7 and L10 read these values back from
                // the same offsets.
                var __old_R13 = ctx.R13;
                var __addr = __old_R13 - 24;
                Write32(__addr, ctx.R3);
                Write32(__addr + 4, ctx.R4);
                Write32(__addr + 8, ctx.R5);
                Write32(__addr + 12, ctx.R6);
                Write32(__addr + 16, ctx.R7);
                Write32(__addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, /*store*/ true);
                ctx.R13 = __old_R13 - 24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2ECu);
                ctx.R4 = unchecked((uint)0x0219C0F8);
                // The caller's R0 is kept in R5. It is passed on as R1 to FUN_0205C0EC and later
                // chooses between the fill path and the zero path.
                ctx.R5 = (uint)ctx.R0;
                // Bit 0 of the word at 0x0219C0F8+16 marks the setup as done, and L1 sets it after
                // the first pass. For example, a stored 0x0 runs the setup, while 0x1 or 0x3 jumps
                // straight to L2.
                ctx.R0 = unchecked((uint)Loads.Word(ctx.R4 + 16));
                ctx.R6 = unchecked((uint)1);
                var ____AndV = (uint)ctx.R0 & (uint)ctx.R6;
                ctx.Z = ____AndV == 0u;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C294u, /*thumbState*/ true); goto L2; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C260u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2F0u);
                ctx.R7 = unchecked((uint)0x0219C22C);
                // Adding zero acts as a register move that also sets flags. N and Z follow the
                // value, while C and V always come out false: the sum is never below the value,
                // and the overflow term is zero when the addend is zero.
                var ____AddV = (uint)ctx.R7;
                var ____Addend = (uint)0u;
                var ____AddSum = ____AddV + ____Addend;
                ctx.N = (int)____AddSum < 0;
                ctx.Z = ____AddSum == 0;
                ctx.C = ____AddSum < ____AddV;
                ctx.V = (int)((~(____AddV ^ ____Addend) & (____AddV ^ ____AddSum))) < 0;
                ctx.R0 = ____AddSum;

                // Each call follows one pattern. It charges the branch cost and sets LR to the
                // return address with bit 0 set, so the saved value keeps Thumb state. It records
                // the call site while the callee runs. Afterwards it returns early when
                // IsUnwinding is set and TryResumeAt for this site returns false.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C27Bu);
                Recomp.PushActiveCall(0x0205C27Au);
                Funcs.FUN_02025094(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C27Au)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C260u, 3, true) + CPUTiming.FetchCycles(0x0205C280u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2F4u);
                // Stores 0x020FFF18 at 0x0219C1F8+52 and zero at 0x0219C1F8+76. R2 still holds
                // 0x0219C174 when FUN_0201AA80 is called.
                ctx.R1 = unchecked((uint)0x020FFF18);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2F8u);
                ctx.R0 = unchecked((uint)0x0219C1F8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2FCu);
                ctx.R2 = unchecked((uint)0x0219C174);
                Write32(unchecked((uint)ctx.R0 + 52), (uint)ctx.R1);
                ctx.R1 = unchecked((uint)0);
                Write32(unchecked((uint)ctx.R0 + 76), (uint)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C300u);
                // 0x0205C309 is FUN_0205C308's entry address 0x0205C308 with bit 0 set.
                // FUN_0201AA80 receives it in R1, with R7 (0x0219C22C) in R0.
                ctx.R1 = unchecked((uint)0x0205C309);
                var ____AddV1 = (uint)ctx.R7;
                var ____Addend1 = (uint)0u;
                var ____AddSum1 = ____AddV1 + ____Addend1;
                ctx.N = (int)____AddSum1 < 0;
                ctx.Z = ____AddSum1 == 0;
                ctx.C = ____AddSum1 < ____AddV1;
                ctx.V = (int)((~(____AddV1 ^ ____Addend1) & (____AddV1 ^ ____AddSum1))) < 0;
                ctx.R0 = ____AddSum1;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AA80u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C28Fu);
                Recomp.PushActiveCall(0x0205C28Eu);
                Funcs.FUN_0201AA80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C28Eu)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C280u, 3, true);
                // R0 no longer holds the flag word after the two calls, so the word is read again.
                // It is ORed with R6 = 1 and written back, and later entries then skip the setup.
                ctx.R0 = unchecked((uint)Loads.Word(ctx.R4 + 16));
                ctx.R0 = (uint)ctx.R0 | (uint)ctx.R6;
                Write32(unchecked((uint)ctx.R4 + 16), (uint)ctx.R0);
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C280u, 4, true);
                // Calls FUN_0205C0EC with R0 = 5 and R1 = the caller's argument. Its R0 result
                // decides everything that follows.
                ctx.R0 = unchecked((uint)5);
                ctx.R1 = (uint)ctx.R5;
                var ____AddV3 = (uint)ctx.R1;
                var ____Addend3 = (uint)0u;
                var ____AddSum7 = ____AddV3 + ____Addend3;
                ctx.N = (int)____AddSum7 < 0;
                ctx.Z = ____AddSum7 == 0;
                ctx.C = ____AddSum7 < ____AddV3;
                ctx.V = (int)((~(____AddV3 ^ ____Addend3) & (____AddV3 ^ ____AddSum7))) < 0;
                ctx.R1 = ____AddSum7;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C0ECu, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C29Du);
                Recomp.PushActiveCall(0x0205C29Cu);
                Funcs.FUN_0205C0EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C29Cu)) return;
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C280u, 2, true);
                // A zero result skips all remaining work and goes to L10, which only restores
                // registers and returns. Comparing with zero always leaves C true and V false.
                var ____SubU0 = ctx.R0;
                var ____SubV = (uint)0u;
                var ____SubR = ____SubU0 - ____SubV;
                ctx.N = (int)____SubR < 0;
                ctx.Z = ____SubR == 0;
                ctx.C = ____SubU0 >= ____SubV;
                ctx.V = (int)(((____SubU0 ^ ____SubV) & (____SubU0 ^ ____SubR))) < 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C2EAu, /*thumbState*/ true); goto L10; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2A0u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C304u);
                // R4 becomes the word stored at 0x0219E1EC plus 240. For example, a stored
                // 0x02200000 gives 0x022000F0, and the words at R4+20 through R4+32 are written
                // below.
                ctx.R0 = unchecked((uint)0x0219E1EC);
                ctx.R4 = unchecked((uint)Loads.Word(ctx.R0));
                ctx.R4 = (uint)ctx.R4 + unchecked((uint)240);
                // A zero argument sends control to L8. That path writes zero through FUN_0205C314
                // and passes R4 with R1 = 0 to FUN_0206A638. A nonzero argument fills the block
                // instead.
                var ____SubU2 = ctx.R5;
                var ____SubV2 = (uint)0u;
                var ____SubR2 = ____SubU2 - ____SubV2;
                ctx.Z = ____SubR2 == 0;
                ctx.C = ____SubU2 >= ____SubV2;
                ctx.V = (int)(((____SubU2 ^ ____SubV2) & (____SubU2 ^ ____SubR2))) < 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C2DAu, /*thumbState*/ true); goto L8; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2A0u, 5, true);
                // Calls FUN_0206BF14 with R0 = R4, R1 = 1 and R2 = 255. N and Z are left
                // reflecting the move of 255.
                var ____AddV2 = (uint)ctx.R4;
                var ____Addend2 = (uint)0u;
                var ____AddSum2 = ____AddV2 + ____Addend2;
                ctx.C = ____AddSum2 < ____AddV2;
                ctx.V = (int)((~(____AddV2 ^ ____Addend2) & (____AddV2 ^ ____AddSum2))) < 0;
                ctx.R0 = ____AddSum2;
                ctx.R1 = unchecked((uint)1);
                ctx.R2 = unchecked((uint)255);
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2B5u);
                Recomp.PushActiveCall(0x0205C2B4u);
                Funcs.FUN_0206BF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2B4u)) return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2A0u, 6, true) + CPUTiming.FetchCycles(0x0205C2C0u, 2, true);
                // Writes 10, 149 and 0 to the words at R4+20, R4+24 and R4+28. The zero also stays
                // in R0 as the argument for FUN_02075834.
                ctx.R0 = unchecked((uint)10);
                Write32(unchecked((uint)ctx.R4 + 20), (uint)ctx.R0);
                ctx.R0 = unchecked((uint)149);
                Write32(unchecked((uint)ctx.R4 + 24), (uint)ctx.R0);
                ctx.R0 = unchecked((uint)0);
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                Write32(unchecked((uint)ctx.R4 + 28), (uint)ctx.R0);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2C5u);
                Recomp.PushActiveCall(0x0205C2C4u);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2C4u)) return;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2C0u, 5, true);
                // The R0 result of FUN_02075834 is saved at R4+32. This is the same address that
                // is handed to FUN_0205C314 below.
                Write32(unchecked((uint)ctx.R4 + 32), (uint)ctx.R0);
                var ____AddV4 = (uint)ctx.R4;
                var ____Addend4 = (uint)0u;
                var ____AddSum4 = ____AddV4 + ____Addend4;
                ctx.C = ____AddSum4 < ____AddV4;
                ctx.V = (int)((~(____AddV4 ^ ____Addend4) & (____AddV4 ^ ____AddSum4))) < 0;
                ctx.R0 = ____AddSum4;
                // FUN_0206A638 is called here with R1 = 1, and at L9 with R1 = 0. Both times R0
                // holds the same R4 value (the word plus 240).
                ctx.R1 = unchecked((uint)1);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2CFu);
                Recomp.PushActiveCall(0x0205C2CEu);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2CEu)) return;
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2C0u, 5, true);
                // R4 moves up by 32, so it now points at the word just written from FUN_02075834's
                // result. FUN_0205C314 receives 0x0219C22C in R0 and this pointer in R1, and
                // stores the pointer at 0x0219C22C+24. A nonzero pointer makes that routine take
                // its FUN_020247D8 branch.
                ctx.R4 = (uint)ctx.R4 + unchecked((uint)32);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2F0u);
                ctx.R0 = unchecked((uint)0x0219C22C);
                var ____AddV5 = (uint)ctx.R4;
                var ____Addend5 = (uint)0u;
                var ____AddSum5 = ____AddV5 + ____Addend5;
                ctx.N = (int)____AddSum5 < 0;
                ctx.Z = ____AddSum5 == 0;
                ctx.C = ____AddSum5 < ____AddV5;
                ctx.V = (int)((~(____AddV5 ^ ____Addend5) & (____AddV5 ^ ____AddSum5))) < 0;
                ctx.R1 = ____AddSum5;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C314u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2D9u);
                Recomp.PushActiveCall(0x0205C2D8u);
                Funcs.FUN_0205C314(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2D8u)) return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2C0u, 1, true) + 1;
                // Restores R3-R7 from the six-word frame and reads the saved LR at SP+20 as the
                // jump target. It then releases the frame by raising SP by 24.
                var __sp8 = ctx.R13;
                ctx.R3 = Read32(__sp8);
                ctx.R4 = Read32(__sp8 + 4);
                ctx.R5 = Read32(__sp8 + 8);
                ctx.R6 = Read32(__sp8 + 12);
                ctx.R7 = Read32(__sp8 + 16);
                var __target_pop = (uint)Read32(__sp8 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp8, 6, /*store*/ false);
                ctx.R13 = unchecked((uint)(__sp8 + 24));
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_pop, (__target_pop & 1) != 0);
                // A target other than the caller's return address is resolved here. Listed labels
                // re-enter this routine. An unlisted address from 0x0205C266 up to but not
                // including 0x0205C308 (0x0205C266 + 162) raises JumpError. Anything else leaves
                // through IndirectJump, followed by TailJump with the current R14.
                if ((__target_pop & 0xFFFFFFFEu) != __return_pc)
                {
                    switch (__target_pop & 0xFFFFFFFEu)
                    {
                        case 0x0205C294u: goto L2;
                        case 0x0205C2DAu: goto L8;
                        case 0x0205C2EAu: goto L10;
                    }
                    if (((__target_pop & 0xFFFFFFFEu) - 0x0205C266u) < 162u)
                        throw Recomp.JumpError(nameof(FUN_0205C264), 0x0205C2D8u, __target_pop);
                    var __tail_pop = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_pop);
                    Recomp.TailJump(ctx, __tail_pop, __return_pc);
                }
                // Bit 5 of CPSR is the Thumb bit, and it is replaced by bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop & 1) << 5), 0xFF);
                return;
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2C0u, 3, true) + CPUTiming.FetchCycles(0x0205C2E0u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205C2F0u);
                ctx.R0 = unchecked((uint)0x0219C22C);
                ctx.R1 = unchecked((uint)0);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C314u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2E3u);
                Recomp.PushActiveCall(0x0205C2E2u);
                Funcs.FUN_0205C314(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2E2u)) return;
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2E0u, 4, true);
                var ____AddV6 = (uint)ctx.R4;
                var ____Addend6 = (uint)0u;
                var ____AddSum6 = ____AddV6 + ____Addend6;
                ctx.C = ____AddSum6 < ____AddV6;
                ctx.V = (int)((~(____AddV6 ^ ____Addend6) & (____AddV6 ^ ____AddSum6))) < 0;
                ctx.R0 = ____AddSum6;
                ctx.R1 = unchecked((uint)0);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C2EBu);
                Recomp.PushActiveCall(0x0205C2EAu);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C2EAu)) return;
                // The epilogue runs in a loop. A popped target at L10's own address pops another
                // six-word frame, L2 and L8 targets jump back into the routine, and the caller's
                // address returns normally. For example, a saved LR of 0x0205C2EB masks to
                // 0x0205C2EA and repeats the pop with SP 24 higher.
                L10:
                uint __target_pop2;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C2E0u, 1, true) + 1;
                    var __sp23 = ctx.R13;
                    ctx.R3 = Read32(__sp23);
                    ctx.R4 = Read32(__sp23 + 4);
                    ctx.R5 = Read32(__sp23 + 8);
                    ctx.R6 = Read32(__sp23 + 12);
                    ctx.R7 = Read32(__sp23 + 16);
                    __target_pop2 = (uint)Read32(__sp23 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp23, 6, /*store*/ false);
                    ctx.R13 = unchecked((uint)(__sp23 + 24));
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target_pop2, (__target_pop2 & 1) != 0);
                    if ((__target_pop2 & 0xFFFFFFFEu) == __return_pc)
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop2 & 1) << 5), 0xFF);
                        return;
                    }
                    switch (__target_pop2 & 0xFFFFFFFEu)
                    {
                        case 0x0205C294u: goto L2;
                        case 0x0205C2DAu: goto L8;
                    }
                } while ((__target_pop2 & 0xFFFFFFFEu) == 0x0205C2EAu);
                // Leaving the loop means the target is neither the caller nor a listed label. The
                // same range check as at L7 decides between JumpError and an indirect tail jump.
                if (((__target_pop2 & 0xFFFFFFFEu) - 0x0205C266u) < 162u)
                    throw Recomp.JumpError(nameof(FUN_0205C264), 0x0205C2EAu, __target_pop2);
                var __tail_pop2 = ctx.R14;
                Recomp.IndirectJump(ctx, __target_pop2);
                Recomp.TailJump(ctx, __tail_pop2, __return_pc);
                // Sets the Thumb bit in CPSR from bit 0 of the popped target, as the normal return
                // does.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop2 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and LR and keeps the R0 argument in R4 across the call to FUN_020250AC.
            /// That same value is then handed back to the caller in R0, whatever the callee left
            /// there.
            /// </summary>
            public static void FUN_0205C308(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205C308u);
                var __return_pc = ctx.R14 & ~1u;
                // Without a resume for 0x0205C310, the prologue and the call run. With one,
                // execution goes straight to the epilogue, which uses R4 as it stands in the
                // registers.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0205C310u))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C300u, 4, true);
                Recomp.NoteBlock(ctx, (uint)0x0205C308u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)0x0205C308u);
                // Two-word frame: R4 at SP-8 and LR at SP-4, after which SP drops by 8.
                var __old_R130 = ctx.R13;
                var __addr0 = __old_R130 - 8;
                Write32(__addr0, ctx.R4);
                Write32(__addr0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr0, 2, /*store*/ true);
                ctx.R13 = __old_R130 - 8;
                var ____AddV10 = (uint)ctx.R0;
                var ____Addend10 = (uint)0u;
                var ____AddSum10 = ____AddV10 + ____Addend10;
                ctx.N = (int)____AddSum10 < 0;
                ctx.Z = ____AddSum10 == 0;
                ctx.C = ____AddSum10 < ____AddV10;
                ctx.V = (int)((~(____AddV10 ^ ____Addend10) & (____AddV10 ^ ____AddSum10))) < 0;
                ctx.R4 = ____AddSum10;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C311u);
                Recomp.PushActiveCall(0x0205C310u);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C310u)) return;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C300u, 2, true) + 1;
                // Moves the saved argument back into R0 as the return value. The flag-setting move
                // takes N and Z from that value and clears C and V.
                ctx.R0 = ctx.R4;
                var ____AddV11 = (uint)ctx.R0;
                var ____Addend11 = (uint)0u;
                var ____AddSum11 = ____AddV11 + ____Addend11;
                ctx.N = (int)____AddSum11 < 0;
                ctx.Z = ____AddSum11 == 0;
                ctx.C = ____AddSum11 < ____AddV11;
                ctx.V = (int)((~(____AddV11 ^ ____Addend11) & (____AddV11 ^ ____AddSum11))) < 0;
                ctx.R0 = ____AddSum11;
                var __sp14 = ctx.R13;
                ctx.R4 = Read32(__sp14);
                var __target_pop3 = (uint)Read32(__sp14 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp14, 2, /*store*/ false);
                ctx.R13 = unchecked((uint)(__sp14 + 8));
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_pop3, (__target_pop3 & 1) != 0);
                // Only 0x0205C30A up to but not including 0x0205C314 (10 bytes) counts as inside
                // this routine. It has no labels to re-enter, so any target in that range raises
                // JumpError.
                if ((__target_pop3 & 0xFFFFFFFEu) != __return_pc)
                {
                    if (((__target_pop3 & 0xFFFFFFFEu) - 0x0205C30Au) < 10u)
                        throw Recomp.JumpError(nameof(FUN_0205C308), 0x0205C312u, __target_pop3);
                    var __tail_pop3 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_pop3);
                    Recomp.TailJump(ctx, __tail_pop3, __return_pc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop3 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Stores R1 at R0+24 before branching, so the word is updated on both paths. R0
            /// reaches either callee unchanged: nonzero R1 leads to FUN_020247D8 with R1 = R2 = 0,
            /// and zero R1 leads to FUN_0202489C.
            /// </summary>
            public static void FUN_0205C314(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205C314u);
                var __return_pc = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205C324u)) goto L0;
                    if (Recomp.TakePendingResume(0x0205C326u)) goto L1;
                    if (Recomp.TakePendingResume(0x0205C32Au)) goto L2;
                } // end resume
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C300u, 4, true);
                Recomp.NoteBlock(ctx, (uint)0x0205C314u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)0x0205C314u);
                // Saves R3 and LR in an 8-byte frame. Both exits, at L0 and L2, pop them back from
                // the same offsets.
                var __old_R13 = ctx.R13;
                var __addr = __old_R13 - 8;
                Write32(__addr, ctx.R3);
                Write32(__addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, /*store*/ true);
                ctx.R13 = __old_R13 - 8;
                Write32(unchecked((uint)ctx.R0 + 24), (uint)ctx.R1);
                var ____SubU4 = (uint)ctx.R1;
                var ____SubV4 = (uint)0u;
                var ____SubR4 = ____SubU4 - ____SubV4;
                ctx.N = (int)____SubR4 < 0;
                ctx.Z = ____SubR4 == 0;
                ctx.C = ____SubU4 >= ____SubV4;
                ctx.V = (int)(((____SubU4 ^ ____SubV4) & (____SubU4 ^ ____SubR4))) < 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C326u, /*thumbState*/ true); goto L1; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C300u, 2, true) + CPUTiming.FetchCycles(0x0205C320u, 2, true);
                // R1 and R2 are cleared for FUN_020247D8. R0 still holds the address the caller
                // passed in.
                ctx.R1 = unchecked((uint)0);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                ctx.R2 = unchecked((uint)0);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8u, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C325u);
                Recomp.PushActiveCall(0x0205C324u);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C324u)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C320u, 1, true) + 1;
                var __sp0 = ctx.R13;
                ctx.R3 = Read32(__sp0);
                var __target_pop = (uint)Read32(__sp0 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 2, /*store*/ false);
                ctx.R13 = unchecked((uint)(__sp0 + 8));
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_pop, (__target_pop & 1) != 0);
                // A popped target of 0x0205C326 re-enters at L1, so a saved LR of 0x0205C327 runs
                // the FUN_0202489C branch. Any other target from 0x0205C316 through 0x0205C32B
                // (0x0205C316 + 22 - 1) raises JumpError.
                if ((__target_pop & 0xFFFFFFFEu) != __return_pc)
                {
                    switch (__target_pop & 0xFFFFFFFEu)
                    {
                        case 0x0205C326u: goto L1;
                    }
                    if (((__target_pop & 0xFFFFFFFEu) - 0x0205C316u) < 22u)
                        throw Recomp.JumpError(nameof(FUN_0205C314), 0x0205C324u, __target_pop);
                    var __tail_pop = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_pop);
                    Recomp.TailJump(ctx, __tail_pop, __return_pc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop & 1) << 5), 0xFF);
                return;
                // L1 is reached either directly from the zero test or through a popped target. R0
                // is not reloaded here, so on the direct path it still carries the caller's
                // address.
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C320u, 2, true);

                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202489Cu, /*thumbState*/ true);
                ctx.R14 = unchecked((uint)0x0205C32Bu);
                Recomp.PushActiveCall(0x0205C32Au);
                Funcs.FUN_0202489C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205C32Au)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205C320u, 1, true) + 1;
                // This second epilogue matches the one at L0, but reports JumpError against the
                // call site 0x0205C32A.
                var __sp14 = ctx.R13;
                ctx.R3 = Read32(__sp14);
                var __target_pop2 = (uint)Read32(__sp14 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp14, 2, /*store*/ false);
                ctx.R13 = unchecked((uint)(__sp14 + 8));
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_pop2, (__target_pop2 & 1) != 0);
                if ((__target_pop2 & 0xFFFFFFFEu) != __return_pc)
                {
                    switch (__target_pop2 & 0xFFFFFFFEu)
                    {
                        case 0x0205C326u: goto L1;
                    }
                    if (((__target_pop2 & 0xFFFFFFFEu) - 0x0205C316u) < 22u)
                        throw Recomp.JumpError(nameof(FUN_0205C314), 0x0205C32Au, __target_pop2);
                    var __tail_pop2 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target_pop2);
                    Recomp.TailJump(ctx, __tail_pop2, __return_pc);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__target_pop2 & 1) << 5), 0xFF);
            }
    }
}
