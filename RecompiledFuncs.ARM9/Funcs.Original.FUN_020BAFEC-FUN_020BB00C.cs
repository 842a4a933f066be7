/*
 * Runs three Thumb routines on a shared RecompContext. Each is built the same way: an entry check
 * that can jump straight to a label after a call, cycle charging and event handling, a register
 * push, a chain of calls, and a pop whose return address decides how control leaves. Registers,
 * flags, stack memory and NTRModern.ARM9.Scheduler.Cycles are the state each step reads and
 * writes. Each call is bracketed by PushActiveCall and PopActiveCall with the address of the
 * following label. TakePendingResume and TryResumeAt test that same address, so a call and its
 * resume label must stay in step.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Pushes R4 and the return address, copies R0 into R4, calls FUN_020CF3B4, then sets
            /// R0 from R4 and pops. When a pending resume at 0x020BAFF4 is taken, the whole first
            /// block is skipped and execution starts at the epilogue.
            /// </summary>
            public static void FUN_020BAFEC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34320364u);
                // This is the caller's return address with the Thumb bit cleared, taken on every
                // entry, resumed or not. The epilogue compares the popped address against it to
                // tell a plain return from any other jump.
                uint u33 = ctx.R14 & 0xFFFFFFFEu;
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x020BAFF4u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320352u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BAFECu);
                    // Pending scheduler events run before any register is touched, once the cycles
                    // charged so far reach NextEvent.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34320364u);
                    uint t7 = ctx.R13;
                    uint u15 = t7 - 8;
                    // R4 goes to the lower address and R14 above it, as a descending push of {R4,
                    // LR} lays them out. R13 is lowered only after both writes.
                    NTRModern.ARM9.Memory.Write32(u15, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(u15 + 4, ctx.R14);
                    // The sequential-access credit for the two stores is taken off the cycle count
                    // after they are written.
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u15, 2, true);
                    ctx.R13 = t7 - 8;
                    uint t1 = ctx.R0;
                    uint t0 = 0u;
                    uint u13 = t1 + t0;
                    // This is a flag-setting copy. Adding zero leaves the value unchanged, so C is
                    // always false and V is always false, because t1 ^ u13 is zero. Only N and Z
                    // follow the value: for example, R0 = 0x80000000 gives N set and Z clear.
                    ctx.N = (int)(u13) < 0;
                    ctx.Z = u13 == 0;
                    ctx.C = u13 < t1;
                    ctx.V = (((t1 ^ u13) & (t0 ^ u13)) >> 31) > 0;
                    ctx.R4 = u13;
                    // 34403252 is 0x020CF3B4, so the jump cost is charged for the callee's own
                    // address.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403252u, true);
                    // 34320373 is 0x020BAFF5: the next instruction, 0x020BAFF4, with bit 0 set to
                    // mark a Thumb return.
                    ctx.R14 = 34320373u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34320372u);
                    Funcs.FUN_020CF3B4(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If an unwind is in progress and it does not resume at 0x020BAFF4, this
                    // method returns at once without running its epilogue.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BAFF4u)) return;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34320352u, 2, true);
                uint t8 = ctx.R4;
                uint t5 = 0u;
                uint u22 = t8 + t5;
                ctx.N = (int)(u22) < 0;
                ctx.Z = u22 == 0;
                ctx.C = u22 < t8;
                ctx.V = (((t8 ^ u22) & (t5 ^ u22)) >> 31) > 0;
                ctx.R0 = u22;
                uint t14 = ctx.R13;
                uint u34 = t14;
                // Pops R4 from the first saved word and the return address from the second, then
                // raises R13 by 8.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(u34);
                uint t6 = NTRModern.ARM9.Memory.Read32(u34 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u34, 2, false);
                ctx.R13 = t14 + 8;
                // Jump cost is charged for the popped address, with Thumb state taken from its bit
                // 0, before deciding where control goes.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t6, (t6 & 1u) != 0);
                // A popped address equal to the caller's needs only the Thumb bit set. Any other
                // address goes through IndirectJump and then TailJump, with the expected return
                // address passed along.
                if ((t6 & 0xFFFFFFFEu) != u33)
                {
                    // Unsigned wrap turns this into one range test. 34320366 is 0x020BAFEE, so
                    // addresses 0x020BAFEE through 0x020BAFF7 throw. An address below that wraps
                    // to a huge value and passes: for example, 0x020BAFEC - 0x020BAFEE =
                    // 0xFFFFFFFE.
                    if ((t6 & 0xFFFFFFFEu) - 34320366u < 10u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BAFEC", 34320374u, t6);
                    // R14 is read before IndirectJump so that TailJump receives the link value as
                    // it stood after the pop.
                    uint t9 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t6);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, t9, u33);
                }
                // The Thumb bit (bit 5) follows bit 0 of the return address, as an interworking
                // return would set it.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t6 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Uses the same frame as FUN_020BAFEC with two calls. It calls FUN_020CF3B4 with the
            /// argument in R0, then FUN_0205799C with R0 set from R4, then sets R0 from R4 again
            /// before the pop. Two resume labels allow re-entry after either call.
            /// </summary>
            public static void FUN_020BAFF8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020BAFF8u);
                uint u19 = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Labels are tested in call order, and the second test runs only when the
                    // first does not match.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB000u)) goto _020BB000;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB006u)) goto _020BB006;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320352u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BAFF8u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34320376u);
                uint t7 = ctx.R13;
                uint u15 = t7 - 8;
                NTRModern.ARM9.Memory.Write32(u15, ctx.R4);
                NTRModern.ARM9.Memory.Write32(u15 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u15, 2, true);
                ctx.R13 = t7 - 8;
                uint t1 = ctx.R0;
                uint t0 = 0u;
                uint u13 = t1 + t0;
                ctx.N = (int)(u13) < 0;
                ctx.Z = u13 == 0;
                ctx.C = u13 < t1;
                ctx.V = (((t1 ^ u13) & (t0 ^ u13)) >> 31) > 0;
                ctx.R4 = u13;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403252u, true);
                ctx.R14 = 34320385u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB000u);
                Funcs.FUN_020CF3B4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB000u)) return;
                // This is reached by falling through or by a resume. The push is not redone, so
                // R13 must still point at the 8-byte frame from the earlier run for the epilogue's
                // pop to read the right words.
                _020BB000:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320384u, 3, true);
                uint t8 = ctx.R4;
                uint t5 = 0u;
                uint u22 = t8 + t5;
                ctx.N = (int)(u22) < 0;
                ctx.Z = u22 == 0;
                ctx.C = u22 < t8;
                ctx.V = (((t8 ^ u22) & (t5 ^ u22)) >> 31) > 0;
                ctx.R0 = u22;
                // 33913244 is 0x0205799C, the address of FUN_0205799C.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                ctx.R14 = 34320391u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB006u);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unwind that does not resume at 0x020BB006 leaves here, skipping the last
                // block and the pop.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB006u)) return;
                _020BB006:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34320384u, 2, true);
                uint t16 = ctx.R4;
                uint t13 = 0u;
                uint u38 = t16 + t13;
                ctx.N = (int)(u38) < 0;
                ctx.Z = u38 == 0;
                ctx.C = u38 < t16;
                ctx.V = (((t16 ^ u38) & (t13 ^ u38)) >> 31) > 0;
                ctx.R0 = u38;
                uint t14 = ctx.R13;
                uint u34 = t14;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(u34);
                uint t6 = NTRModern.ARM9.Memory.Read32(u34 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u34, 2, false);
                ctx.R13 = t14 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t6, (t6 & 1u) != 0);
                if ((t6 & 0xFFFFFFFEu) != u19)
                {
                    // 34320378 is 0x020BAFFA, so addresses 0x020BAFFA through 0x020BB009 throw.
                    // The entry 0x020BAFF8 itself falls below the range and passes.
                    if ((t6 & 0xFFFFFFFEu) - 34320378u < 16u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BAFF8", 34320392u, t6);
                    uint t9 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t6);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, t9, u19);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t6 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R3, R4, R5 and LR and keeps the argument in R4. It then makes two rounds. Each
            /// round sets R5 from a halfword test, calls FUN_020D08F4 with R0 = R4 and R1 = 26 or
            /// 27, then calls FUN_020D0354 with R1 = R5. Six resume labels cover the point after
            /// each of the four calls and the start of each round's call setup.
            /// </summary>
            public static void FUN_020BB00C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020BB00Cu);
                uint u25 = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB01Cu)) goto _020BB01C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB024u)) goto _020BB024;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB02Au)) goto _020BB02A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB036u)) goto _020BB036;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB03Eu)) goto _020BB03E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020BB044u)) goto _020BB044;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320384u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020BB00Cu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34320396u);
                uint t13 = ctx.R13;
                uint u29 = t13 - 16;
                NTRModern.ARM9.Memory.Write32(u29, ctx.R3);
                NTRModern.ARM9.Memory.Write32(u29 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(u29 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(u29 + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u29, 4, true);
                ctx.R13 = t13 - 16;
                ctx.R4 = ctx.R0;
                // The constant put in R0 is charged as a word read at 0x020BB048; R0 is then
                // replaced by the halfword at that constant address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34320456u);
                ctx.R0 = 35256572u;
                ctx.R5 = 1u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                uint t1 = ctx.R0;
                ctx.Z = t1 == 0;
                // Only Z is set from the halfword. R5 keeps the 1 loaded above when the halfword
                // is non-zero and becomes 0 otherwise: 0x0004 gives R5 = 1, and 0x0000 gives R5 =
                // 0.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34320412u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320384u, 1, true);
                    ctx.R5 = 0u;
                }
                _020BB01C:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320384u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 2, true);
                uint t8 = ctx.R4;
                uint t5 = 0u;
                uint u22 = t8 + t5;
                // C and V come from the flag-setting copy of R4 into R0. N and Z are then
                // overwritten by the move of 26 into R1, so both end clear.
                ctx.C = u22 < t8;
                ctx.V = (((t8 ^ u22) & (t5 ^ u22)) >> 31) > 0;
                ctx.R0 = u22;
                uint t6 = 26u;
                ctx.N = (int)(t6) < 0;
                ctx.Z = t6 == 0;
                ctx.R1 = t6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408692u, true);
                ctx.R14 = 34320421u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB024u);
                Funcs.FUN_020D08F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB024u)) return;
                _020BB024:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 3, true);
                // R1 takes the result of the halfword test. R0 is not reloaded, so FUN_020D0354
                // receives whatever FUN_020D08F4 left in R0.
                uint t0 = ctx.R5;
                uint t18 = 0u;
                uint u33 = t0 + t18;
                ctx.N = (int)(u33) < 0;
                ctx.Z = u33 == 0;
                ctx.C = u33 < t0;
                ctx.V = (((t0 ^ u33) & (t18 ^ u33)) >> 31) > 0;
                ctx.R1 = u33;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407252u, true);
                ctx.R14 = 34320427u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB02Au);
                Funcs.FUN_020D0354(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB02Au)) return;
                _020BB02A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 5, true);
                // The second round repeats the test with the constant charged as a word read at
                // 0x020BB04C, setting R5 afresh from a second halfword.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34320460u);
                ctx.R0 = 35256580u;
                ctx.R5 = 1u;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                uint t9 = ctx.R0;
                ctx.Z = t9 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34320438u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 1, true);
                    ctx.R5 = 0u;
                }
                _020BB036:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 4, true);
                uint t15 = ctx.R4;
                uint t12 = 0u;
                uint u37 = t15 + t12;
                ctx.C = u37 < t15;
                ctx.V = (((t15 ^ u37) & (t12 ^ u37)) >> 31) > 0;
                ctx.R0 = u37;
                // As in the first round, the move of 27 into R1 sets N and Z after C and V were
                // set from the copy of R4.
                uint t16 = 27u;
                ctx.N = (int)(t16) < 0;
                ctx.Z = t16 == 0;
                ctx.R1 = t16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34408692u, true);
                ctx.R14 = 34320447u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB03Eu);
                Funcs.FUN_020D08F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB03Eu)) return;
                _020BB03E:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34320416u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34320448u, 2, true);
                uint t3 = ctx.R5;
                uint t19 = 0u;
                uint u40 = t3 + t19;
                ctx.N = (int)(u40) < 0;
                ctx.Z = u40 == 0;
                ctx.C = u40 < t3;
                ctx.V = (((t3 ^ u40) & (t19 ^ u40)) >> 31) > 0;
                ctx.R1 = u40;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34407252u, true);
                ctx.R14 = 34320453u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020BB044u);
                Funcs.FUN_020D0354(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020BB044u)) return;
                _020BB044:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34320448u, 1, true);
                uint t20 = ctx.R13;
                uint u42 = t20;
                // R3, R4 and R5 are restored in push order, and the fourth word holds the return
                // address. R13 rises by 16 only after all four reads.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(u42);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(u42 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(u42 + 8);
                uint t10 = NTRModern.ARM9.Memory.Read32(u42 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(u42, 4, false);
                ctx.R13 = t20 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t10, (t10 & 1u) != 0);
                if ((t10 & 0xFFFFFFFEu) != u25)
                {
                    // A popped address equal to one of the two round labels continues at that
                    // label inside this method instead of leaving it.
                    switch (t10 & 0xFFFFFFFEu)
                    {
                        case 0x020BB01Cu: goto _020BB01C;
                        case 0x020BB036u: goto _020BB036;
                    }
                    // 34320398 is 0x020BB00E. Apart from the two labels handled above, any address
                    // from 0x020BB00E through 0x020BB04F throws.
                    if ((t10 & 0xFFFFFFFEu) - 34320398u < 66u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB00C", 34320452u, t10);
                    uint t11 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t10);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, t11, u25);
                }
                // For example, a popped 0x020BB045 sets the Thumb bit and 0x020BB044 clears it,
                // whichever state CPSR held before.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t10 & 1u) << 5), 0xFF);
            }
        }
    }
}
