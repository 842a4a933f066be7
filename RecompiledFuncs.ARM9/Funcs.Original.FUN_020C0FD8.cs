/*
 * Checks two words of the object in R0. If the word at 0x1C0 equals 6 and the word at 0x1C8 equals
 * the entry R1, it clears the halfword at 0x1C4 and returns. Otherwise it calls FUN_020C0A34 with
 * the object and 6, then stores R4, which was set from the entry R1, into the word at 0x1C8. Both
 * paths pop R3–R5 and the saved LR from the same 16-byte frame and share one exit. That exit takes
 * the Thumb state from the popped address kept in __retPc.
 */
using static LibRecomp.ARM9.Loads;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C0FD8(RecompContext ctx)
        {
            NoteEntry(0x020C0FD8);
            uint __ret = ctx.R14 & ~0x01U;
            // Holds whichever popped return address reaches the shared exit, so __l9_020C0FFE can
            // set the Thumb bit for both paths.
            uint __retPc = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020C0FFA)) goto __l0_020C0FFA;
                if (TakePendingResume(0x020C1002)) goto __l0_020C1002;
            }
            Cycles += FetchCycles(0x020C0FC0, 4, true) + FetchCycles(0x020C0FE0, 4, true);
            NoteBlock(ctx, 0x020C0FD8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020C0FD8);
            uint __t81a0 = ctx.R13;
            uint __td3a1 = __t81a0 - 16U;
            Memory.Write32(__td3a1, ctx.R3);
            Memory.Write32(__td3a1 + 4, ctx.R4);
            Memory.Write32(__td3a1 + 8, ctx.R5);
            Memory.Write32(__td3a1 + 12, ctx.R14);
            Cycles -= SequentialSaving(__td3a1, 4, true);
            ctx.R13 = __t81a0 - 16U;
            // 7 << 6 = 0x1C0. R1 keeps this offset so that 0x1C8 and 0x1C4 can be derived from it
            // below.
            ctx.R4 = ctx.R1;
            ctx.R1 = 7;
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R1 << ((int)(0x6));
            ctx.R0 = Word(ctx.R5 + ctx.R1);
            uint __t9ba2 = ctx.R0 - (uint)((0x6));
            ctx.Z = __t9ba2 == 0;
            // Any value other than 6 goes straight to the call path.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020C0FFA, true);
                goto __l0_020C0FFA;
            }
            Cycles += FetchCycles(0x020C0FE0, 5, true);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + (uint)((0x8));
            ctx.R0 = Word(ctx.R5 + ctx.R0);
            uint __t7aa3 = ctx.R0 - ctx.R4;
            ctx.Z = __t7aa3 == 0;
            // The early-return path also requires the word at 0x1C8 to equal the entry R1, which
            // is held in R4.
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x020C0FFA, true);
                goto __l0_020C0FFA;
            }
            Cycles += 1U + FetchCycles(0x020C0FE0, 4, true);
            ctx.R2 = 0;
            uint __t5ea4 = ctx.R1;
            uint __t74a5 = 4;
            uint __t54a6 = __t5ea4 + __t74a5;
            ctx.N = ((int)__t54a6) < 0; ctx.Z = __t54a6 == 0;
            ctx.C = __t54a6 < __t5ea4;
            ctx.V = ((((__t5ea4 ^ __t54a6) & (__t74a5 ^ __t54a6))) & 0x80000000U) != 0;
            ctx.R0 = __t54a6;
            // 0x1C0 + 4 = 0x1C4. Only a zero halfword is written, so the upper half of that word
            // is left unchanged.
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
            uint __t95a7 = ctx.R13;
            uint __tffa8 = __t95a7;
            ctx.R3 = Memory.Read32(__tffa8);
            ctx.R4 = Memory.Read32(__tffa8 + 4);
            ctx.R5 = Memory.Read32(__tffa8 + 8);
            uint __te3a9 = __retPc = Memory.Read32(__tffa8 + 12);
            Cycles -= SequentialSaving(__tffa8, 4, false);
            ctx.R13 = __t95a7 + 16U;
            Cycles += JumpCycles(__te3a9, (__te3a9 & 1U) != 0);
            if ((__te3a9 & ~0x01U) == __ret)
                goto __l9_020C0FFE;
            switch (__te3a9 & ~0x01U)
            {
                // A popped address equal to 020C0FFA continues at the call-path label instead of
                // leaving.
                case 34344954U: goto __l0_020C0FFA;
            }
            {
                // Targets from 34344922 to 34344969 raise JumpError; lower values wrap under the
                // unsigned subtraction and pass.
                if ((__te3a9 & ~0x01U) - 34344922U < 48)
                    throw JumpError("FUN_020C0FD8", 34344952U, __te3a9);
                uint __lr = ctx.R14;
                IndirectJump(ctx, __te3a9);
                TailJump(ctx, __lr, __ret);
            }
__l9_020C0FFE:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (uint)((__retPc & 0x1) << 5), 0xFF);
            // The early-return path ends here so that it never falls into the call path placed
            // after it.
            return;
__l0_020C0FFA:
            Cycles += FetchCycles(0x020C0FE0, 3, true) + FetchCycles(0x020C1000, 1, true);
            // Passes the object and the same constant 6 that the first check compared against.
            uint __tcaaa = ctx.R5;
            uint __tbcab = 0;
            uint __te5ac = __tcaaa + __tbcab;
            ctx.C = __te5ac < __tcaaa;
            ctx.V = ((((__tcaaa ^ __te5ac) & (__tbcab ^ __te5ac))) & 0x80000000U) != 0;
            ctx.R0 = __te5ac;
            uint __t6aad = 6;
            ctx.N = ((int)__t6aad) < 0; ctx.Z = __t6aad == 0;
            ctx.R1 = __t6aad;
            Cycles += JumpCycles(0x020C0A34, true);
            ctx.R14 = 0x020C1003;
            PushActiveCall(0x020C1002);
            FUN_020C0A34(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020C1002))
                return;
__l0_020C1002:
            Cycles += 1U + FetchCycles(0x020C1000, 4, true);
            // 114 << 2 = 0x1C8, so R4 becomes the word that the second check compares against on a
            // later call. The carry takes bit 30 of 114, which is clear.
            ctx.R0 = 114;
            uint __tbcae = ctx.R0 << ((int)(0x2));
            ctx.N = ((int)__tbcae) < 0; ctx.Z = __tbcae == 0;
            ctx.C = (ctx.R0 & (1 << (32 - ((int)(0x2))))) != 0;
            ctx.R0 = __tbcae;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
            uint __tc1af = ctx.R13;
            uint __t99b0 = __tc1af;
            ctx.R3 = Memory.Read32(__t99b0);
            ctx.R4 = Memory.Read32(__t99b0 + 4);
            ctx.R5 = Memory.Read32(__t99b0 + 8);
            uint __tabb1 = __retPc = Memory.Read32(__t99b0 + 12);
            Cycles -= SequentialSaving(__t99b0, 4, false);
            ctx.R13 = __tc1af + 16U;
            Cycles += JumpCycles(__tabb1, (__tabb1 & 1U) != 0);
            if ((__tabb1 & ~0x01U) == __ret)
                goto __l9_020C0FFE;
            switch (__tabb1 & ~0x01U)
            {
                case 34344954U: goto __l0_020C0FFA;
            }
            {
                if ((__tabb1 & ~0x01U) - 34344922U < 48)
                    throw JumpError("FUN_020C0FD8", 34344968U, __tabb1);
                uint __lr = ctx.R14;
                IndirectJump(ctx, __tabb1);
                TailJump(ctx, __lr, __ret);
            }
            // Reached after an indirect jump returns; the Thumb bit is then set from __retPc as on
            // a normal return.
            goto __l9_020C0FFE;
        }
    }
}
