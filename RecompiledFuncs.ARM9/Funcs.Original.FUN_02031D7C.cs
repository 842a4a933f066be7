/*
 * Reads the words at R1 and R1 + 8 and passes them, together with base + 0x1CAC, to FUN_020328EC.
 * It then maps each result through FUN_020185E8, using the word at base + 0x1CB4 as the second
 * argument. If the first mapped value is below the word at base + 0x1CB8 and the second is below
 * the word at base + 0x1CBC, both values are stored at R2 and R2 + 4, and the routine returns
 * second × (base + 0x1CB8 word) + first. Otherwise, including when either value from FUN_020328EC
 * is negative, it returns 0xFFFFFFFF. The saved-R1 and saved-R2 slots double as scratch, so R1 and
 * R2 pop back holding the last values stored there.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02031D7C(RecompContext ctx) {
            NoteEntry(0x02031D7C);
            uint sentinelLr_30 = ctx.R14 & ~1u;
            // A pending resume jumps to the label just after the matching call, skipping the
            // prologue and the push.
            if (HasPendingResume) {
                if (TakePendingResume(0x02031DA8u))
                    goto Label_0x02031da8;
                if (TakePendingResume(0x02031DC8u))
                    goto Label_0x02031dc8;
                if (TakePendingResume(0x02031DDCu))
                    goto Label_0x02031ddc;
                if (TakePendingResume(0x02031E14u))
                    goto Label_0x02031e14;
            }

            Scheduler.Cycles += FetchCycles(0x02031D60, 1, false) + FetchCycles(0x02031D80, 8, false) +
                                FetchCycles(0x02031DA0, 2, false);
            NoteBlock(ctx, 0x02031D7C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02031D7C);
            {
                // Pushes R1–R5 and the return address as a 0x18-byte frame, lowest register
                // lowest; both exits pop from the same offsets.
                var saved_df = ctx.R13;
                var spOut = saved_df - 0x18;
                Memory.Write32(spOut, ctx.R1);
                Memory.Write32(spOut + 0x4, ctx.R2);
                Memory.Write32(spOut + 0x8, ctx.R3);
                Memory.Write32(spOut + 0xc, ctx.R4);
                Memory.Write32(spOut + 0x10, ctx.R5);
                Memory.Write32(spOut + 0x14, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spOut, 6, true);
                ctx.R13 = saved_df - 0x18;
            }

            ctx.R5 = ctx.R0;
            // The words at R1 + 0 and R1 + 8 go into sp[0] and sp[4]. R0 is set to sp, so
            // FUN_020328EC gets a pointer to that pair. R1 becomes base + 0xAC + 0x1C00 = base +
            // 0x1CAC.
            ctx.R4 = Word(ctx.R1);
            ctx.R3 = Word(ctx.R1 + 0x8u);
            ctx.R1 = ctx.R5 + 0xac;
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R1 + 0x1c00u;
            // R4 keeps the output pointer from R2, because R2 is later reused for the base +
            // 0x1CB8 word.
            ctx.R4 = ctx.R2;
            Memory.Write32(ctx.R13 + 0x4, ctx.R3);
            Scheduler.Cycles += JumpCycles(0x20328ec, false);
            ctx.R14 = 0x2031da8;
            PushActiveCall(0x02031DA8u);
            Funcs.FUN_020328EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02031DA8u))
                return;

            Label_0x02031da8:
            {
                Scheduler.Cycles += FetchCycles(0x02031DA0, 5, false);
                ctx.R0 = Word(ctx.R13);
                {
                    var val = ctx.R0;
                    var other = 0u;
                    var resv = val - other;
                    ctx.N = (int)resv < 0;
                    ctx.Z = resv == 0;
                    ctx.C = val >= other;
                    ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
                }

                // After a compare with zero V is clear, so N == V means non-negative. sp[4] is
                // loaded and tested only when sp[0] passes, and a negative value in either word
                // reaches the -1 exit.
                if (ctx.N == ctx.V)
                    ctx.R1 = Word(ctx.R13 + 0x4u);
                if (ctx.N == ctx.V) {
                    var val = ctx.R1;
                    var other = 0u;
                    var resv = val - other;
                    ctx.N = (int)resv < 0;
                    ctx.Z = resv == 0;
                    ctx.C = val >= other;
                    ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
                }

                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x02031e14, false);
                    goto Label_0x02031e14;
                }

                Scheduler.Cycles += FetchCycles(0x02031DA0, 1, false) + FetchCycles(0x02031DC0, 2, false);
                ctx.R1 = ctx.R5 + 4096u;
                ctx.R1 = Word(ctx.R1 + 0xcb4);
                Scheduler.Cycles += JumpCycles(0x20185e8, false);
                ctx.R14 = 0x2031dc8;
                PushActiveCall(0x02031DC8u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02031DC8u))
                    return;
            }
            Label_0x02031dc8:
            {
                Scheduler.Cycles += FetchCycles(0x02031DC0, 5, false);
                ctx.R1 = ctx.R5 + 4096u;
                // The first mapped value replaces sp[0], and sp[4] becomes the input to the second
                // mapping call.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 0x4u);
                ctx.R1 = Word(ctx.R1 + 0xcb4);
                Scheduler.Cycles += JumpCycles(0x20185e8, false);
                ctx.R14 = 0x2031ddc;
                PushActiveCall(0x02031DDCu);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02031DDCu))
                    return;
            }
            Label_0x02031ddc:
            {
                Scheduler.Cycles += FetchCycles(0x02031DC0, 1, false) + FetchCycles(0x02031DE0, 8, false) +
                                    FetchCycles(0x02031E00, 5, false);
                ctx.R1 = ctx.R5 + 4096u;
                ctx.R3 = Word(ctx.R13);
                ctx.R2 = Word(ctx.R1 + 0xcb8);
                // Storing the second result in sp[4] keeps both mapped values in the frame for the
                // output stores and the final sum.
                Memory.Write32(ctx.R13 + 0x4, ctx.R0);
                {
                    // This is a signed compare, so N != V means first < limit. The second limit is
                    // loaded and compared only if that holds; if it fails, every conditional step
                    // is skipped and control falls into the -1 exit.
                    var val = ctx.R3;
                    var other = ctx.R2;
                    var resv = val - other;
                    ctx.N = (int)resv < 0;
                    ctx.Z = resv == 0;
                    ctx.C = val >= other;
                    ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
                }

                if (ctx.N != ctx.V)
                    ctx.R1 = Word(ctx.R1 + 0xcbc);
                if (ctx.N != ctx.V) {
                    var val = ctx.R0;
                    var other = ctx.R1;
                    var resv = val - other;
                    ctx.N = (int)resv < 0;
                    ctx.Z = resv == 0;
                    ctx.C = val >= other;
                    ctx.V = (int)(((val ^ other) & (val ^ resv))) < 0;
                }

                if (ctx.N != ctx.V)
                    Memory.Write32(ctx.R4, ctx.R3);
                if (ctx.N != ctx.V)
                    ctx.R0 = Word(ctx.R13 + 0x4u);
                if (ctx.N != ctx.V)
                    Memory.Write32(ctx.R4 + 0x4, ctx.R0);
                if (ctx.N != ctx.V)
                    ctx.R0 = Word(ctx.R13);
                if (ctx.N != ctx.V)
                    ctx.R1 = Word(ctx.R13 + 0x4u);
                if (ctx.N != ctx.V) {
                    // For example, first = 3, second = 2 and a base + 0x1CB8 word of 10 give R0 =
                    // 2 × 10 + 3 = 23. The product wraps modulo 2^32.
                    var _m = ctx.R1 * ctx.R2 + ctx.R0;
                    ctx.R0 = _m;
                }

                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += 1L;
                    {
                        var saved_e9e = ctx.R13;
                        var spIn = saved_e9e;
                        ctx.R1 = Memory.Read32(spIn);
                        ctx.R2 = Memory.Read32(spIn + 0x4);
                        ctx.R3 = Memory.Read32(spIn + 0x8);
                        ctx.R4 = Memory.Read32(spIn + 0xc);
                        ctx.R5 = Memory.Read32(spIn + 0x10);
                        var tmp_e9f = Memory.Read32(spIn + 0x14);
                        Scheduler.Cycles -= SequentialSaving(spIn, 6, false);
                        ctx.R13 = saved_e9e + 0x18;
                        Scheduler.Cycles += JumpCycles(tmp_e9f, (tmp_e9f & 1u) != 0);
                        // Returning to 0x02031E14 runs the -1 exit. Addresses from 0x02031D7E to
                        // 0x02031E1B throw, since 0x02031D7E + 0x9E = 0x02031E1C; all others take
                        // the indirect jump.
                        if ((tmp_e9f & ~1u) != sentinelLr_30) {
                            if ((tmp_e9f & ~1u) == 0x2031e14)
                                goto Label_0x02031e14;
                            if ((tmp_e9f & ~1u) - 0x2031d7e < 0x9e)
                                throw JumpError("FUN_02031D7C", 0x2031e10, tmp_e9f);
                            {
                                var saved_ea0 = ctx.R14;
                                IndirectJump(ctx, tmp_e9f);
                                TailJump(ctx, saved_ea0, sentinelLr_30);
                            }
                        }

                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_e9f & 1u) << 5), 255);
                        return;
                    }
                }
            }
            // Reached when a range check fails or a value from FUN_020328EC is negative. R0 =
            // 0xFFFFFFFF is returned and nothing is written at R4.
            Label_0x02031e14:
            while (true) {
                Scheduler.Cycles += 1L + FetchCycles(0x02031E00, 2, false);
                ctx.R0 = 4294967295u;
                {
                    var saved_ea2 = ctx.R13;
                    var spIn = saved_ea2;
                    ctx.R1 = Memory.Read32(spIn);
                    ctx.R2 = Memory.Read32(spIn + 0x4);
                    ctx.R3 = Memory.Read32(spIn + 0x8);
                    ctx.R4 = Memory.Read32(spIn + 0xc);
                    ctx.R5 = Memory.Read32(spIn + 0x10);
                    var tmp_ea3 = Memory.Read32(spIn + 0x14);
                    Scheduler.Cycles -= SequentialSaving(spIn, 6, false);
                    ctx.R13 = saved_ea2 + 0x18;
                    Scheduler.Cycles += JumpCycles(tmp_ea3, (tmp_ea3 & 1u) != 0);
                    if ((tmp_ea3 & ~1u) != sentinelLr_30) {
                        // A popped address equal to this label pops another frame, so the loop
                        // acts as a branch back to 0x02031E14.
                        if ((tmp_ea3 & ~1u) == 0x2031e14)
                            continue;
                        if ((tmp_ea3 & ~1u) - 0x2031d7e < 0x9e)
                            throw JumpError("FUN_02031D7C", 0x2031e18, tmp_ea3);
                        {
                            var saved_ea4 = ctx.R14;
                            IndirectJump(ctx, tmp_ea3);
                            TailJump(ctx, saved_ea4, sentinelLr_30);
                        }
                    }

                    // Bit 0 of the popped address sets the Thumb bit before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_ea3 & 1u) << 5), 255);
                    return;
                }
            }
        }
    }
}
