/*
 * Stores the caller's R1 and a fixed constant into the two-word record at R0. Only when that R1 is
 * zero, it first makes a call with four constant arguments. If bit 27 of the record's first word
 * is set, it adds one to the word at offset 4 of the object that the record's second word points
 * to. It then returns the record pointer in R0. R4 and the return address sit on the emulated
 * stack for the whole body, and cycle costs are charged to the scheduler block by block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x020A4A48, IsLeaf: False
        public static void FUN_020A4A48(RecompContext ctx)
        {
            NoteEntry(34228808u);
            // rb is the caller's return address with the Thumb bit cleared. The epilogue compares
            // the popped address against it to tell a plain return from any other jump.
            uint rb = ctx.R14 & 4294967294u;
            // When a resume is pending, entry jumps straight to the code after the matching call
            // site and skips the prologue.
            if (HasPendingResume)
                if (TakePendingResume(34228834u)) goto label_0x020A4A7A;
                else if (TakePendingResume(34228852u)) goto label_0x020A4a94;
            Sched.Cycles += FetchCycles(34228800u, 7, true);
            NoteBlock(ctx, 34228808u);
            if (Sched.Cycles >= Sched.NextEvent)
                HandleEvents(ctx, 34228808u);
            uint r13_0 = ctx.R13;
            uint rd = r13_0 - 8u;
            // R4 goes to the lower address and the return address to the higher one. The epilogue
            // reads them back from the same two offsets.
            Mem.Write32(rd, ctx.R4);
            Mem.Write32(rd + 4u, ctx.R14);
            Sched.Cycles -= SequentialSaving(rd, 2, true);
            ctx.R13 = r13_0 - 8u;
            // R4 keeps the record pointer across the call below, and it also becomes the return
            // value.
            ctx.R4 = ctx.R0;
            Sched.Cycles += ReadWordCycles(34228856u);
            ctx.R0 = 134218240u;
            Mem.Write32(ctx.R4 + 4u, ctx.R1);
            Mem.Write32(ctx.R4, ctx.R0);
            uint ri = ctx.R1;
            uint re = 0u;
            // This compares R1 with 0, and only Z decides the branch, so any non-zero second word
            // skips the call.
            uint rg = ri - re;
            ctx.Z = rg == 0u;
            ctx.C = ri >= re;
            ctx.V = (int)((ri ^ re) & (ri ^ rg)) < 0;
            if (!ctx.Z)
            {
                Sched.Cycles += JumpCycles(34228834u, true);
                goto label_0x020A4A7A;
            }
            Sched.Cycles += FetchCycles(34228800u, 5, true) + FetchCycles(34228832u, 1, true);
            Sched.Cycles += ReadWordCycles(34228860u);
            ctx.R0 = 34639940u;
            Sched.Cycles += ReadWordCycles(34228864u);
            ctx.R1 = 34639712u;
            Sched.Cycles += ReadWordCycles(34228868u);
            ctx.R2 = 34638639u;
            uint r3_2 = 213u;
            ctx.N = (int)r3_2 < 0;
            ctx.Z = r3_2 == 0u;
            ctx.R3 = r3_2;
            Sched.Cycles += JumpCycles(33611720u, true);
            ctx.R14 = 34228835u;
            PushActiveCall(34228834u);
            // This call is reached only when R1 was zero, with R0 to R3 holding the constants
            // loaded just above.
            Funcs.FUN_0200DFC8(ctx);
            PopActiveCall();
            // If an unwind is in progress and this frame cannot resume at the return point, the
            // function returns at once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(34228834u)) return;
            label_0x020A4A7A:
            Sched.Cycles += FetchCycles(34228832u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Word(ctx.R4);
            // 2 << 26 is 0x08000000, so the test below checks bit 27 of the record's first word.
            // The constant stored there above is 0x08000200, which has that bit set.
            ctx.R0 <<= 26;
            uint rl = ctx.R0 & ctx.R1;
            ctx.Z = rl == 0u;
            if (ctx.Z)
            {
                Sched.Cycles += JumpCycles(34228852u, true);
                goto label_0x020A4a94;
            }
            Sched.Cycles += FetchCycles(34228832u, 4, true);
            // The record's second word is loaded as a pointer, and the word 4 bytes into its
            // target is incremented in place.
            ctx.R1 = Word(ctx.R4 + 4u);
            ctx.R0 = Word(ctx.R1 + 4u);
            ctx.R0 += 1u;
            Mem.Write32(ctx.R1 + 4u, ctx.R0);
        label_0x020A4a94:
            Sched.Cycles += 1L + FetchCycles(34228832u, 2, true);
            uint r10 = ctx.R4, r11 = 0u;
            // Adding 0 with flags acts as a flag-setting move. R0 returns the record pointer, N
            // and Z reflect it, and C and V always come out clear.
            uint ro = r10 + r11;
            ctx.N = (int)ro < 0;
            ctx.Z = ro == 0u;
            ctx.C = ro < r10;
            ctx.V = (int)((r10 ^ ro) & (r11 ^ ro)) < 0;
            ctx.R0 = ro;
            uint r13_2 = ctx.R13;
            uint rp = r13_2;
            ctx.R4 = Mem.Read32(rp);
            uint rq = Mem.Read32(rp + 4u);
            Sched.Cycles -= SequentialSaving(rp, 2, false);
            ctx.R13 = r13_2 + 8u;
            Sched.Cycles += JumpCycles(rq, (rq & 1u) != 0u);
            // A popped address equal to the caller's return address is the normal return.
            if ((rq & 4294967294u) == rb)
                goto label_0x020A4AA0;
            // A popped address that is one of this function's own resume points continues inside
            // the function.
            switch (rq & 4294967294u)
            {
                case 34228834u: goto label_0x020A4A7A;
                case 34228852u: goto label_0x020A4a94;
                default:
                    // The unsigned subtraction wraps for addresses below 34228810, so this throws
                    // only for other targets from 34228810 to 34228871. For example, 34228808
                    // wraps to a huge value and falls through to the indirect jump.
                    if ((rq & 4294967294u) - 34228810u < 62u)
                        throw JumpError("FUN_020A4A48", 34228854u, rq);
                    // Any other target runs as an indirect jump, and TailJump then receives the
                    // saved R14 and rb.
                    uint rr = ctx.R14;
                    IndirectJump(ctx, rq);
                    TailJump(ctx, rr, rb);
                    break;
            }
        // Thumb state (CPSR bit 5) is taken from bit 0 of the return address.
        label_0x020A4AA0:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (rq & 1u) << 5, 255);
        }
    }
}
