/*
 * Runs four calls in a fixed chain on the object passed in R0 and the value passed in R1. The word
 * at offset 0x8c of the object goes to FUN_020ABB5C with 100, and the R1 argument goes to
 * FUN_020A8C28. The first result, the constant 0x02108b97 and the second result then go to
 * FUN_0200FBC4 as R0, R1 and R2. The same 0x8c word is passed to FUN_020ABB5C again, this time
 * with 0xFFFFFFFF, and that result goes with the object to FUN_020A5B64, whose R0 is left as this
 * function's result. R3–R7 and the return address sit in a 24-byte frame on the emulated stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A41AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020a41ac);
            var __returnAddr = ctx.R14 & ~1u;
            var __filter1 = __returnAddr & ~1u;
            // Each of the five anchors is a call's return address with bit 0 cleared, so a pending
            // resume continues right after the matching call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020a41be))
                    goto __anchor_020a41be;
                if (Recomp.TakePendingResume(0x020a41c6))
                    goto __anchor_020a41c6;
                if (Recomp.TakePendingResume(0x020a41d0))
                    goto __anchor_020a41d0;
                if (Recomp.TakePendingResume(0x020a41de))
                    goto __anchor_020a41de;
                if (Recomp.TakePendingResume(0x020a41e6))
                    goto __anchor_020a41e6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41a0, 9, true);
            Recomp.NoteBlock(ctx, 0x020a41ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020a41ac);
            var __sp_in = ctx.R13;
            // Six words are stored at offsets 0 to 0x14: R3 through R7, then the return address,
            // matching the six-word pop at the end.
            var __sp = __sp_in - 0x18u;
            Memory.Write32(__sp, ctx.R3);
            Memory.Write32(__sp + 0x4u, ctx.R4);
            Memory.Write32(__sp + 0x8u, ctx.R5);
            Memory.Write32(__sp + 0xcu, ctx.R6);
            Memory.Write32(__sp + 0x10u, ctx.R7);
            Memory.Write32(__sp + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
            ctx.R13 = (uint)(__sp_in - 0x18u);
            // R5 keeps the object pointer and R6 the incoming R1 for later calls. These registers
            // are saved by this function itself, and their values are relied on to come back
            // unchanged from each callee.
            ctx.R5 = ((uint)(ctx.R0));
            ctx.R0 = ((uint)(ctx.R0)) + 0x8cu;
            // Adding zero moves R1 into R6; only C and V are written here, and both end clear,
            // while N and Z keep their previous values.
            uint __add_lhs = ctx.R1;
            uint __add_rhs = (uint)(0x0u + 0u);
            uint __add = __add_lhs + __add_rhs;
            ctx.C = __add < __add_lhs;
            ctx.V = ((int)(((__add_lhs ^ __add) & (__add_rhs ^ __add)))) < 0;
            ctx.R6 = (uint)(__add);
            ctx.R0 = Word(ctx.R0);
            // 100 goes to R1 as the first call's second argument and to R4 for reuse; MOVS sets N
            // and Z from 0x64, so both end clear.
            ctx.R1 = 0x64u;
            uint __mov = (uint)(0x64u);
            ctx.N = (((int)(__mov)) < 0);
            ctx.Z = (__mov == 0u);
            ctx.R4 = (uint)(__mov);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb5c, true);
            ctx.R14 = 0x020a41bf;
            // PushActiveCall and PopActiveCall bracket the call with its return address. If the
            // callee unwinds and TryResumeAt refuses this address, the function returns at once
            // with its frame still pushed.
            Recomp.PushActiveCall(0x020a41be);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41be))
                return;
            __anchor_020a41be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41a0, 1, true) + CPUTiming.FetchCycles(0x020a41c0, 3, true);
            // R7 keeps the first call's result across the next call, which needs R0 for the saved
            // R1 argument.
            ctx.R7 = ((uint)(ctx.R0));
            uint __add_lhs_2 = ((uint)(ctx.R6));
            uint __add_rhs_2 = (uint)(0x0u + 0u);
            uint __add_2 = __add_lhs_2 + __add_rhs_2;
            ctx.N = ((int)(__add_2)) < 0;
            ctx.Z = (__add_2) == 0u;
            ctx.C = __add_2 < __add_lhs_2;
            ctx.V = ((int)(((__add_lhs_2 ^ __add_2) & (__add_rhs_2 ^ __add_2)))) < 0;
            ctx.R0 = (uint)(__add_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8c28, true);
            ctx.R14 = 0x020a41c7;
            Recomp.PushActiveCall(0x020a41c6);
            Funcs.FUN_020A8C28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41c6))
                return;
            __anchor_020a41c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41c0, 5, true);
            ctx.R2 = ((uint)(ctx.R0));
            // Cycles for a word read at 0x020a41e8 are charged for the constant placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020a41e8);
            ctx.R1 = 0x02108b97u;
            uint __add_lhs_3 = ((uint)(ctx.R7));
            uint __add_rhs_3 = (uint)(0x0u + 0u);
            uint __add_3 = __add_lhs_3 + __add_rhs_3;
            ctx.N = ((int)(__add_3)) < 0;
            ctx.Z = (__add_3) == 0u;
            ctx.C = __add_3 < __add_lhs_3;
            ctx.V = ((int)(((__add_lhs_3 ^ __add_3) & (__add_rhs_3 ^ __add_3)))) < 0;
            ctx.R0 = (uint)(__add_3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fbc4, true);
            ctx.R14 = 0x020a41d1;
            Recomp.PushActiveCall(0x020a41d0);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41d0))
                return;
            __anchor_020a41d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41c0, 7, true);
            // The 0x8c word is read again rather than reused, because the calls in between
            // overwrote R0.
            ctx.R0 = ((uint)(ctx.R5));
            ctx.R0 = ((uint)(ctx.R0)) + 0x8cu;
            // R4 = 0x64 - 0x65 wraps to 0xFFFFFFFF, which is -1 as a signed value; the
            // flag-setting move into R1 then leaves N set and Z, C and V clear.
            ctx.R4 = (uint)(ctx.R4 - 0x65u);
            ctx.R0 = Word(ctx.R0);
            uint __add_lhs_4 = ((uint)(ctx.R4));
            uint __add_rhs_4 = (uint)(0x0u + 0u);
            uint __add_4 = __add_lhs_4 + __add_rhs_4;
            ctx.N = ((int)(__add_4)) < 0;
            ctx.Z = (__add_4) == 0u;
            ctx.C = __add_4 < __add_lhs_4;
            ctx.V = ((int)(((__add_lhs_4 ^ __add_4) & (__add_rhs_4 ^ __add_4)))) < 0;
            ctx.R1 = (uint)(__add_4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb5c, true);
            ctx.R14 = 0x020a41df;
            Recomp.PushActiveCall(0x020a41de);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41de))
                return;
            __anchor_020a41de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a41c0, 1, true) + CPUTiming.FetchCycles(0x020a41e0, 3, true);
            // The second FUN_020ABB5C result becomes R1, and the object pointer from R5 becomes R0
            // for FUN_020A5B64.
            ctx.R1 = ((uint)(ctx.R0));
            uint __add_lhs_5 = ((uint)(ctx.R5));
            uint __add_rhs_5 = (uint)(0x0u + 0u);
            uint __add_5 = __add_lhs_5 + __add_rhs_5;
            ctx.N = ((int)(__add_5)) < 0;
            ctx.Z = (__add_5) == 0u;
            ctx.C = __add_5 < __add_lhs_5;
            ctx.V = ((int)(((__add_lhs_5 ^ __add_5) & (__add_rhs_5 ^ __add_5)))) < 0;
            ctx.R0 = (uint)(__add_5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5b64, true);
            ctx.R14 = 0x020a41e7;
            Recomp.PushActiveCall(0x020a41e6);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020a41e6))
                return;
            __anchor_020a41e6:
            uint __pop14_2;
            do
            {
                // Nothing in this epilogue writes R0, so the value FUN_020A5B64 left there is what
                // the caller receives.
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020a41e0, 1, true);
                var __sp_in_2 = ctx.R13;
                var __sp_2 = __sp_in_2;
                ctx.R3 = Memory.Read32(__sp_2);
                ctx.R4 = Memory.Read32(__sp_2 + 0x4u);
                ctx.R5 = Memory.Read32(__sp_2 + 0x8u);
                ctx.R6 = Memory.Read32(__sp_2 + 0xcu);
                ctx.R7 = Memory.Read32(__sp_2 + 0x10u);
                __pop14_2 = Memory.Read32(__sp_2 + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_2, 6, false);
                ctx.R13 = (uint)(__sp_in_2 + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(__pop14_2, (__pop14_2 & 1u) != 0u);
                // Only a popped address equal to the entry return address, ignoring the Thumb bit,
                // returns normally.
                if ((__pop14_2 & ~1u) == __returnAddr)
                    goto __anchor_rt_f020a_0;
                // No anchors are tested here: wrapping unsigned subtraction flags any popped
                // address from 0x020a41ae to 0x020a41eb, which raises JumpError. For example,
                // 0x020a41c6 gives 0x18, which is below the length of 0x3e.
                if ((__pop14_2 & ~1u) - 0x020a41aeu < (0x020a41e8 + 4 - 0x020a41aeu))
                {
                    throw Recomp.JumpError("FUN_020A41AC", 0x020a41e6u, __pop14_2);
                }
                var __link = ctx.R14;
                // Any other target is dispatched through IndirectJump, and TailJump then receives
                // the R14 value read before that jump along with __filter1.
                Recomp.IndirectJump(ctx, (uint)(__pop14_2));
                Recomp.TailJump(ctx, __link, __filter1);
            } while (false);
            // The CPSR write keeps every bit except 0x20 and rebuilds that bit from the popped
            // address: 0x020a41a9 would set it, and an even address would clear it.
            __anchor_rt_f020a_0:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(__pop14_2)) & 0x1u) << 5, 0b11111111);
        }
    }
}
