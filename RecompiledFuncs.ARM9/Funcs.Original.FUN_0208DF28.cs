/*
 * Computes a value through FUN_020185E8 for one record of the 0xB0-byte array at 0x021A5EE8, and
 * returns -1 or -2 depending on how that value compares with a field of the same record. R0 is the
 * record index. The second argument is multiplied by the halfword at record offset 0x4A, and that
 * product is passed to FUN_020185E8 together with 100. The callee's result is compared, signed,
 * against the halfword at offset 0x48. The function returns 0xFFFFFFFF when the result is at most
 * that halfword, and 0xFFFFFFFE otherwise.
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
            /// ARM9 @ 0x0208DF28, size 0x00000030.
            /// </summary>
            public static void FUN_0208DF28(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0208DF28);
                // The caller's return address with the Thumb bit cleared, used by the epilogue to
                // recognise an ordinary return.
                var savedLR = ctx.R14 & 0xFFFFFFFE;
                // Resuming inside the function skips the prologue and jumps to the matching label
                // with the stack already in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0208DF3E)) goto _0208DF3E;
                    if (Recomp.TakePendingResume(0x0208DF4A)) goto _0208DF4A;
                    if (Recomp.TakePendingResume(0x0208DF4C)) goto _0208DF4C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF20, 11, true);
                Recomp.NoteBlock(ctx, 0x0208DF28);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208DF28); }
                // Pushes R3, R4, R5 and LR as four words starting at SP - 16, then lowers SP by
                // 16.
                var t4598379u = (uint)(ctx.R13);
                var t5598379u = (uint) (t4598379u + 0xFFFFFFF0UL);
                Memory.Write32(t5598379u, (uint) ctx.R3);
                Memory.Write32(t5598379u + 4, (uint) ctx.R4);
                Memory.Write32(t5598379u + 8, (uint) ctx.R5);
                Memory.Write32(t5598379u + 12, (uint) ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t5598379u, 4, true);
                ctx.R13 = (uint) (t4598379u + 0xFFFFFFF0UL);
                var t14598395u = (uint)(ctx.R0);
                var t14598394u = (uint)(0x00000000UL);
                var t24598395u = (uint) (t14598395u + t14598394u);
                ctx.C = t24598395u < t14598395u;
                ctx.V = ((int)((t14598395u ^ t24598395u) & (t14598394u ^ t24598395u))) < 0;
                // R4 takes the first argument as the record index and is turned into a byte offset
                // two steps later.
                ctx.R4 = (uint) t24598395u;
                ctx.R2 = (uint)(0x000000B0UL);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF50);
                // 0x021A5F32 equals 0x021A5EE8 + 0x4A, so adding index * 0xB0 reads offset 0x4A of
                // that record. For example, index 2 reads 0x021A6092.
                ctx.R0 = (uint)(0x021A5F32UL);
                var t24598421u = (uint)(ctx.R2);
                var t34598421u = (uint) (t24598421u * ctx.R4);
                ctx.R4 = (uint) t34598421u;
                var t24598424u = (uint)(ctx.R0);
                var t34598424u = (uint) ((int)t24598424u + (int)t34598421u);
                ctx.R0 = Loads.Halfword(t34598424u);
                // R5 = 100 is the base that both outcomes subtract from to form the result.
                ctx.R5 = (uint)(0x00000064UL);
                var t25675434u = (uint)(ctx.R1);
                var t15675434u = (uint)(ctx.R0);
                // FUN_020185E8 gets R0 = second argument * halfword and R1 = 100; for example, 50
                // and 200 give R0 = 10000.
                var t35675434u = (uint) ((int)t25675434u * (int)t15675434u);
                ctx.R0 = (uint) t35675434u;
                var t25675430u = (uint)(0x00000064UL);
                ctx.N = (int)t25675430u < 0;
                ctx.Z = t25675430u == 0;
                ctx.R1 = (uint) t25675430u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                // 34135871 is 0x0208DF3F: the resume label with the Thumb bit set.
                ctx.R14 = 34135871u;
                Recomp.PushActiveCall(0x0208DF3E);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                // An unwinding callee whose resume target is not this frame makes the function
                // return at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208DF3E)) return;

            _0208DF3E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF20, 1, true) + CPUTiming.FetchCycles(0x0208DF40, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF54);
                // 0x021A5F30 is offset 0x48 of the same record. R4 still holds index * 0xB0 from
                // before the call.
                ctx.R1 = (uint)(0x021A5F30UL);
                var t14582361u = (uint)(ctx.R1);
                var t24582361u = (uint) ((int)t14582361u + (int)ctx.R4);
                ctx.R1 = Loads.Halfword(t24582361u);
                var t14574750u = (uint)(ctx.R0);
                var t15574750u = (uint)(ctx.R1);
                var t25574750u = (uint) (t14574750u - t15574750u);
                ctx.N = (int)t25574750u < 0;
                ctx.Z = t25574750u == 0;
                ctx.V = ((int)((t14574750u ^ t15574750u) & (t14574750u ^ t25574750u))) < 0;
                // A signed R0 <= R1 (Z set, or N != V) takes the -1 path; a larger R0 falls
                // through.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF4A, true); goto _0208DF4A; }
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF4A, true); goto _0208DF4A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF40, 2, true);
                var t15574458u = (uint)(ctx.R5);
                var t25574458u = (uint)(0x00000066UL);
                var t35574458u = (uint) (t15574458u - t25574458u);
                // R5 = 100 - 102 = -2, returned as 0xFFFFFFFE when the callee's result exceeds the
                // record halfword; for example, 120 against 100.
                ctx.R5 = (uint) t35574458u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF4C, true); goto _0208DF4C;

            _0208DF4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF40, 1, true);
                var t15562879u = (uint)(ctx.R5);
                var t25562879u = (uint)(0x00000065UL);
                var t35562879u = (uint) (t15562879u - t25562879u);
                // R5 = 100 - 101 = -1, returned as 0xFFFFFFFF when the result is at most the
                // halfword; for example, 80 against 100.
                ctx.R5 = (uint) t35562879u;
            _0208DF4C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208DF40, 2, true);
                var t24589844u = (uint)(ctx.R5);
                var t14589844u = (uint)(0x00000000UL);
                var t34589844u = (uint) ((int)t24589844u + (int)t14589844u);
                ctx.N = (int)t34589844u < 0;
                ctx.Z = t34589844u == 0;
                ctx.C = t34589844u < t24589844u;
                ctx.V = ((int)((t24589844u ^ t34589844u) & (t14589844u ^ t34589844u))) < 0;
                // R0 = R5 becomes the return value. The pop below restores R3 to R5 and reads the
                // saved return address.
                ctx.R0 = (uint) t34589844u;
                var t15506112u = (uint)(ctx.R13);
                var t15506120u = (uint) t15506112u;
                ctx.R3 = Memory.Read32(t15506120u);
                ctx.R4 = Memory.Read32(t15506120u + 4);
                ctx.R5 = Memory.Read32(t15506120u + 8);
                var t25505879u = Memory.Read32(t15506120u + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t15506120u, 4, false);
                ctx.R13 = (uint) (t15506112u + 16);
                // An address other than savedLR is matched against the local labels. An address in
                // 0x0208DF2A to 0x0208DF57 that is not a label raises JumpError. Any other address
                // goes through IndirectJump and TailJump.
                Scheduler.Cycles += CPUTiming.JumpCycles(t25505879u, (t25505879u & 1) != 0); if ((t25505879u & ~(uint)1) != savedLR) {
                if ((t25505879u & ~(uint)1) == 0x0208DF4A) goto _0208DF4A;
                if ((t25505879u & ~(uint)1) == 0x0208DF4C) goto _0208DF4C;
                if ((t25505879u & ~(uint)1) - 0x0208DF2A < 46) throw Recomp.JumpError("FUN_0208DF28", 0x0208DF4E, t25505879u);
                    var newPC = ctx.R14;
                    Recomp.IndirectJump(ctx, t25505879u);
                    Recomp.TailJump(ctx, newPC, savedLR);
                }
                // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t25505879u & 1) << 5, 0xFF);
            }
        }
    }
}
