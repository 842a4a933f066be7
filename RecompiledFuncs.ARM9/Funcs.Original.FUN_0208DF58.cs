/*
 * Computes a value through FUN_020185E8 for one record of the 0xB0-byte array at 0x021A5EE8 and
 * returns -1 or -2 from a signed comparison. The steps are the same as in FUN_0208DF28 except that
 * the test is reversed. R0 is the record index. The second argument times the halfword at record
 * offset 0x4A is passed with 100 to FUN_020185E8. The callee's result is then compared with the
 * halfword at offset 0x48. The function returns 0xFFFFFFFF when the result is greater, and
 * 0xFFFFFFFE when it is equal or smaller.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ARM9 @ 0x0208DF58, size 0x00000030.
            /// </summary>
            public static void FUN_0208DF58(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0208DF58);
                // The caller's return address with bit 0 cleared, compared against the popped
                // address in the epilogue.
                var savedLR = ctx.R14 & 0xFFFFFFFE;
                // On resume, control goes straight to the matching label and skips the prologue
                // and the cycle charge.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0208DF6E)) goto _0208DF6E;
                    if (Recomp.TakePendingResume(0x0208DF7A)) goto _0208DF7A;
                    if (Recomp.TakePendingResume(0x0208DF7C)) goto _0208DF7C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF40, 4, true) + CPUTiming.FetchCycles(0x0208DF60, 7, true);
                Recomp.NoteBlock(ctx, 0x0208DF58);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208DF58); }
                // Pushes R3, R4, R5 and LR into 16 bytes below SP, then lowers SP by 16.
                var t1462059u = (uint)(ctx.R13);
                var t2462059u = (uint) (t1462059u + 0xFFFFFFF0UL);
                Memory.Write32(t2462059u, (uint) ctx.R3);
                Memory.Write32(t2462059u + 4, (uint) ctx.R4);
                Memory.Write32(t2462059u + 8, (uint) ctx.R5);
                Memory.Write32(t2462059u + 12, (uint) ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t2462059u, 4, true);
                ctx.R13 = (uint) (t1462059u + 0xFFFFFFF0UL);
                var t15407500u = (uint)(ctx.R0);
                var t15407499u = (uint)(0x00000000UL);
                var t25407500u = (uint) (t15407500u + t15407499u);
                ctx.C = t25407500u < t15407500u;
                ctx.V = ((int)((t15407500u ^ t25407500u) & (t15407499u ^ t25407500u))) < 0;
                // The first argument is kept in R4 as the record index; it becomes a byte offset
                // after the multiply by 0xB0.
                ctx.R4 = (uint) t25407500u;
                ctx.R2 = (uint)(0x000000B0UL);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF80);
                // 0x021A5F32 is offset 0x4A of the records at 0x021A5EE8. For example, index 1
                // reads the halfword at 0x021A5FE2.
                ctx.R0 = (uint)(0x021A5F32UL);
                var t2405457u = (uint)(ctx.R2);
                var t3405457u = (uint) (t2405457u * ctx.R4);
                ctx.R4 = (uint) t3405457u;
                var t2405460u = (uint)(ctx.R0);
                var t3405460u = (uint) ((int)t2405460u + (int)t3405457u);
                ctx.R0 = Loads.Halfword(t3405460u);
                // R5 = 100 is the base from which both results are formed.
                ctx.R5 = (uint)(0x00000064UL);
                var t29062398u = (uint)(ctx.R1);
                var t19062398u = (uint)(ctx.R0);
                // The product of the second argument and that halfword is passed in R0, with 100
                // in R1; for example, 30 * 40 gives R0 = 1200.
                var t39062398u = (uint) ((int)t29062398u * (int)t19062398u);
                ctx.R0 = (uint) t39062398u;
                var t29062394u = (uint)(0x00000064UL);
                ctx.N = (int)t29062394u < 0;
                ctx.Z = t29062394u == 0;
                ctx.R1 = (uint) t29062394u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                // 34135919 is 0x0208DF6F: the resume label with the Thumb bit set.
                ctx.R14 = 34135919u;
                Recomp.PushActiveCall(0x0208DF6E);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // The function stops here when an unwind is passing through and this frame is not
                // where execution resumes.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208DF6E)) return;

            _0208DF6E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF60, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF84);
                // Offset 0x48 of the same record. R4 still holds index * 0xB0.
                ctx.R1 = (uint)(0x021A5F30UL);
                var t16397158u = (uint)(ctx.R1);
                var t26397158u = (uint) ((int)t16397158u + (int)ctx.R4);
                ctx.R1 = Loads.Halfword(t26397158u);
                var t16363744u = (uint)(ctx.R0);
                var t16363713u = (uint)(ctx.R1);
                var t26363713u = (uint) (t16363744u - t16363713u);
                ctx.N = (int)t26363713u < 0;
                ctx.Z = t26363713u == 0;
                ctx.V = ((int)((t16363744u ^ t16363713u) & (t16363744u ^ t26363713u))) < 0;
                // A signed R0 > R1 (Z clear and N == V) takes the -1 path. R0 <= R1 falls through
                // to -2, which is the reverse of FUN_0208DF28.
                if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF7A, true); goto _0208DF7A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF60, 2, true);
                var t16363482u = (uint)(ctx.R5);
                var t26363482u = (uint)(0x00000066UL);
                var t36363482u = (uint) (t16363482u - t26363482u);
                // R5 = 100 - 102 = -2 when the callee's result is at most the halfword; for
                // example, 100 against 100.
                ctx.R5 = (uint) t36363482u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF7C, true); goto _0208DF7C;

            _0208DF7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF60, 1, true);
                var t16363566u = (uint)(ctx.R5);
                var t26363566u = (uint)(0x00000065UL);
                var t36363566u = (uint) (t16363566u - t26363566u);
                // R5 = 100 - 101 = -1 when the result exceeds the halfword; for example, 101
                // against 100.
                ctx.R5 = (uint) t36363566u;
            _0208DF7C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208DF60, 2, true);
                var t2406131u = (uint)(ctx.R5);
                var t1406131u = (uint)(0x00000000UL);
                var t3406131u = (uint) ((int)t2406131u + (int)t1406131u);
                ctx.N = (int)t3406131u < 0;
                ctx.Z = t3406131u == 0;
                ctx.C = t3406131u < t2406131u;
                ctx.V = ((int)((t2406131u ^ t3406131u) & (t1406131u ^ t3406131u))) < 0;
                // R5 goes to R0 as the result before the pop restores R5 itself.
                ctx.R0 = (uint) t3406131u;
                var t19062454u = (uint)(ctx.R13);
                var t19062462u = (uint) t19062454u;
                ctx.R3 = Memory.Read32(t19062462u);
                ctx.R4 = Memory.Read32(t19062462u + 4);
                ctx.R5 = Memory.Read32(t19062462u + 8);
                var t29060920u = Memory.Read32(t19062462u + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t19062462u, 4, false);
                ctx.R13 = (uint) (t19062454u + 16);
                // A popped address other than savedLR is dispatched to a local label. An address
                // in 0x0208DF5A to 0x0208DF87 that is not a label raises JumpError. Any other
                // address goes through IndirectJump and TailJump.
                Scheduler.Cycles += CPUTiming.JumpCycles(t29060920u, (t29060920u & 1) != 0); if ((t29060920u & ~(uint)1) != savedLR) {
                if ((t29060920u & ~(uint)1) == 0x0208DF7A) goto _0208DF7A;
                if ((t29060920u & ~(uint)1) == 0x0208DF7C) goto _0208DF7C;
                if ((t29060920u & ~(uint)1) - 0x0208DF5A < 46) throw Recomp.JumpError("FUN_0208DF58", 0x0208DF7E, t29060920u);
                    var newPC = ctx.R14;
                    Recomp.IndirectJump(ctx, t29060920u);
                    Recomp.TailJump(ctx, newPC, savedLR);
                }
                // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t29060920u & 1) << 5, 0xFF);
            }
        }
    }
}
