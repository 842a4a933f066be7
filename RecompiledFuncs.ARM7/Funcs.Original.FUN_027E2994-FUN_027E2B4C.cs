/*
 * Five ARM7 routines run here as C# against a shared register context, simulated memory and one
 * cycle counter, NTRModern.ARM7.Scheduler.Cycles. Three of them (FUN_027E2994, FUN_027E2A28 and
 * FUN_027E2AA8) share a shape. They push registers and call a routine whose result is used as a
 * buffer address. A nonzero buffer is filled and handed to FUN_037FCCA0. Depending on the results,
 * they may call FUN_038050B8, write four halfwords at the address it returns and call
 * FUN_0380506C, then pop and return. The other two load a target from a fixed word and tail-jump
 * to it. Each routine charges cycles and services events when the counter reaches NextEvent; the
 * three with calls can also be entered at the label after a call through the pending-resume
 * checks.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Gets a buffer from FUN_027E16C8. When it is nonzero, it stores 45 and a halfword from
        /// the block at R4 into the buffer and passes it to FUN_037FCCA0. A nonzero answer stores 1
        /// at R4+102 and returns. Otherwise FUN_038050B8 is called, the halfwords 128, 8, 22 and 45
        /// are written at the address it returns, and FUN_0380506C runs.
        /// </summary>
        public static void FUN_027E2994(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E2994u);
            {
                // Entry link register with bit 0 cleared. The epilogue compares the popped R14
                // against it, so a pop that lands back at the caller becomes a plain C# return
                // rather than a jump.
                var returnTarget = ctx.R14 & ~1u;
                // On a resumed run, control skips the prologue and enters at the label after the
                // call whose return address is pending, so the stack push is not repeated on that
                // path.
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E29A4u)) goto L_027e29a4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E29CCu)) goto L_027e29cc;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E29E0u)) goto L_027e29e0;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2A04u)) goto L_027e2a04;
                }

                // Charges this block's cycles before any work, then lets HandleEvents run once the
                // counter has reached NextEvent.
                NTRModern.ARM7.Scheduler.Cycles += 34;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2994u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2994u);
                // Stores R4 and R14 as two words below SP, then lowers SP by 8. The epilogue reads
                // them back in the same order, R4 at SP and R14 at SP+4, and SequentialSaving is
                // subtracted for the two-word transfer.
                var tmp930 = ctx.R13;
                var tmp931 = tmp930 - 8;
                NTRModern.ARM7.Memory.Write32(tmp931, ctx.R4);
                NTRModern.ARM7.Memory.Write32(tmp931 + 4, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp931, 2);
                ctx.R13 = tmp930 - 8;
                // R0 briefly holds the word at 0x027E2A0C, used as a base. R4 takes the word at
                // base+1360 and is kept through the calls; the pushed copy restores the caller's
                // R4 at exit.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E2A0Cu);
                ctx.R4 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 1360u);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                // Every call follows one shape. R14 is set to the address of the following label,
                // and PushActiveCall and PopActiveCall bracket the call. If an unwind is in
                // progress and TryResumeAt does not accept that address, the method returns at
                // once without running its epilogue.
                ctx.R14 = 0x027E29A4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E29A4u);
                Funcs.FUN_027E16C8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E29A4u)) return;
            L_027e29a4:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // Sets N and Z from the returned value and copies it to R1. On zero, R0 is forced
                // to 0, so the test at L_027e29cc also sees zero and the FUN_038050B8 path runs,
                // skipping FUN_037FCCA0.
                var tmp932 = ctx.R0;
                ctx.N = ((int)tmp932 < 0);
                ctx.Z = tmp932 == 0;
                ctx.R1 = tmp932;
                if (ctx.Z) ctx.R0 = 0;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 60;
                    // Fills the returned buffer with the word 45 at R1, then at R1+4 the halfword
                    // read from R4+104, stored as a word. R1 still holds the buffer when
                    // FUN_037FCCA0 runs, with R0 holding the word from 0x027E2A10 and R2 = 0.
                    ctx.R0 = 45u;
                    NTRModern.ARM7.Memory.Write32(ctx.R1, ctx.R0);
                    ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 104);
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E2A10u);
                    ctx.R2 = 0u;
                    NTRModern.ARM7.Memory.Write32(ctx.R1 + 4, ctx.R3);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E29CCu;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E29CCu);
                    Funcs.FUN_037FCCA0(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E29CCu)) return;
                }
            L_027e29cc:
                NTRModern.ARM7.Scheduler.Cycles += 16;
                // Compares R0 with zero. Subtracting 0 always leaves C set and V clear, so only Z
                // decides the branches below.
                var tmp933 = ctx.R0;
                var tmp934 = 0u;
                var tmp935 = tmp933 - tmp934;
                ctx.N = ((int)tmp935 < 0);
                ctx.Z = tmp935 == 0;
                ctx.C = (tmp933 >= tmp934);
                ctx.V = ((int)((tmp933 ^ tmp934) & (tmp933 ^ tmp935)) < 0);
                // Nonzero result: R0 becomes 1, the halfword 1 is stored at R4+102 and control
                // goes straight to the epilogue. For example, a return of 7 from FUN_037FCCA0
                // still stores 1, not 7.
                if (!ctx.Z) ctx.R0 = 1;
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 14;
                    NTRModern.ARM7.Memory.Write16(ctx.R4 + 102, (ushort)(ctx.R0));
                }
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027e2a04;
                }
                // Reached when R0 is zero, either because FUN_027E16C8 returned zero or because
                // FUN_037FCCA0 returned 0.
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E29E0u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E29E0u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E29E0u)) return;
            L_027e29e0:
                NTRModern.ARM7.Scheduler.Cycles += 92;
                // Writes the halfwords 128, 8, 22 and 45 at offsets 0, 2, 4 and 6 of the address
                // FUN_038050B8 returned in R0, then calls FUN_0380506C with that same R0.
                ctx.R1 = 128u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R1 = 8u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R1));
                ctx.R1 = 22u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                ctx.R1 = 45u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R1));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2A04u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2A04u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2A04u)) return;
            L_027e2a04:
                do {
                    NTRModern.ARM7.Scheduler.Cycles += 10;
                    var tmp936 = ctx.R13;
                    var tmp937 = tmp936;
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp937);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp937 + 4);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp937, 2);
                    ctx.R13 = tmp936 + 8;
                    var tmp938 = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp938, (tmp938 & 1) != 0);
                    // When the target equals the caller's return address, CPSR bit 5 (the ARM
                    // Thumb state bit) is set from bit 0 of R14 and the method returns. An odd
                    // target gives Thumb and an even one gives ARM.
                    if ((tmp938 & ~1u) == returnTarget) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                        return;
                    }
                    // Any other target is dispatched here. The address after FUN_037FCCA0 jumps
                    // back to L_027e29cc, while the epilogue's own resume address breaks out of
                    // the switch, so the loop runs the pop again.
                    switch (tmp938 & ~1u) {
                        case 0x027E29CCu:
                            goto L_027e29cc;
                        case 0x027E2A04u: /* unwound */
                            break;
                        default:
                            // Targets inside this method's span raise JumpError. Subtracting
                            // 0x027E2996 in unsigned arithmetic makes the check true only for
                            // 0x027E2996 through 0x027E2A0B, because a lower target wraps to a
                            // huge value. The entry address 0x027E2994 itself lies outside the
                            // span.
                            if (((tmp938 & ~1u) - 0x027E2996u) < 0x76u) { throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2994", 0x027E2A08u, tmp938); }
                            var tmp939 = ctx.R14;
                            // Outside targets run through IndirectJump. TailJump then receives the
                            // R14 value from before that call together with returnTarget, and the
                            // Thumb bit is set from R14 as it stands after both.
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp938);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, tmp939, returnTarget);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                            return;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Keeps only the low 16 bits of R0, then tail-jumps to the address read from 0x027E2A24
        /// with R14 untouched, so the target returns directly to this method's caller. For example,
        /// R0 = 0x12345678 becomes 0x5678.
        /// </summary>
        public static void FUN_027E2A14(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E2A14u);
            {
                var returnTarget = ctx.R14 & ~1u;
                // Only the entry block's cycles are charged. Nothing is pushed, so there is no
                // epilogue and no resume label.
                NTRModern.ARM7.Scheduler.Cycles += 18;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2A14u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2A14u);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027E2A24u);
                // A left shift followed by a logical right shift by 16 clears the upper half,
                // because R0 is unsigned.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                var tmp940 = ctx.R12;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp940, (tmp940 & 1) != 0);
                // If the loaded target is the caller's own return address, only the Thumb bit is
                // updated, taken from bit 0 of R12 rather than R14.
                if ((tmp940 & ~1u) == returnTarget) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((tmp940 & 1)) << 5), 0xFF);
                    return;
                }
                // The span check covers 0x027E2A16 through 0x027E2A23 (0x027E2A16 + 0xE =
                // 0x027E2A24). A target inside this short method throws JumpError instead of being
                // run.
                if (((tmp940 & ~1u) - 0x027E2A16u) < 0xEu) { throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2A14", 0x027E2A20u, tmp940); }
                // The caller's R14 is saved before IndirectJump and handed to TailJump along with
                // returnTarget.
                var tmp941 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp940);
                LibRecomp.ARM7.Recomp.TailJump(ctx, tmp941, returnTarget);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((tmp940 & 1)) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Takes an argument in R0, keeps it in R5 and gets a buffer from FUN_027E16C8. A nonzero
        /// buffer receives 43 and the argument and goes to FUN_037FCCA0 with R0 = R4+136. When that
        /// returns 0, or the buffer was zero, the word at R4+5452 is checked. If it is nonzero, it
        /// is passed to FUN_038050B8, the halfwords 128, 8, 22 and 43 are written, and FUN_0380506C
        /// runs.
        /// </summary>
        public static void FUN_027E2A28(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E2A28u);
            {
                var returnTarget = ctx.R14 & ~1u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2A34u)) goto L_027e2a34;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2A5Cu)) goto L_027e2a5c;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2A78u)) goto L_027e2a78;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2A9Cu)) goto L_027e2a9c;
                }

                NTRModern.ARM7.Scheduler.Cycles += 26;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2A28u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2A28u);
                // Stores R3, R4, R5 and R14 at SP-16 through SP-4 and lowers SP by 16. R4 and R5
                // keep values across the calls below and are restored by the epilogue.
                var tmp942 = ctx.R13;
                var tmp943 = tmp942 - 16;
                NTRModern.ARM7.Memory.Write32(tmp943, ctx.R3);
                NTRModern.ARM7.Memory.Write32(tmp943 + 4, ctx.R4);
                NTRModern.ARM7.Memory.Write32(tmp943 + 8, ctx.R5);
                NTRModern.ARM7.Memory.Write32(tmp943 + 12, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp943, 4);
                ctx.R13 = tmp942 - 16;
                // The argument is copied into R5 before the call because FUN_027E16C8 returns its
                // result in R0, and the argument is needed again at buffer+4.
                ctx.R5 = ctx.R0;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027E2A34u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2A34u);
                Funcs.FUN_027E16C8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2A34u)) return;
            L_027e2a34:
                NTRModern.ARM7.Scheduler.Cycles += 18;
                // Flags and R1 come from the returned buffer. Zero forces R0 to 0, so L_027e2a5c
                // goes on to the R4+5452 check.
                var tmp944 = ctx.R0;
                ctx.N = ((int)tmp944 < 0);
                ctx.Z = tmp944 == 0;
                ctx.R1 = tmp944;
                // R4 is loaded from 0x027E2AA4 after the call whatever the result, since both
                // branches below use it.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027E2AA4u);
                if (ctx.Z) ctx.R0 = 0;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 52;
                    // Stores the word 43 at the buffer and the saved argument at buffer+4.
                    // FUN_037FCCA0 then gets R0 = R4+136, R1 = buffer and R2 = 0.
                    ctx.R0 = 43u;
                    NTRModern.ARM7.Memory.Write32(ctx.R1, ctx.R0);
                    ctx.R0 = ctx.R4 + 136;
                    ctx.R2 = 0u;
                    NTRModern.ARM7.Memory.Write32(ctx.R1 + 4, ctx.R5);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E2A5Cu;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2A5Cu);
                    Funcs.FUN_037FCCA0(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2A5Cu)) return;
                }
            L_027e2a5c:
                NTRModern.ARM7.Scheduler.Cycles += 8;
                var tmp945 = ctx.R0;
                var tmp946 = 0u;
                var tmp947 = tmp945 - tmp946;
                ctx.N = ((int)tmp947 < 0);
                ctx.Z = tmp947 == 0;
                ctx.C = (tmp945 >= tmp946);
                ctx.V = ((int)((tmp945 ^ tmp946) & (tmp945 ^ tmp947)) < 0);
                // A nonzero result from FUN_037FCCA0 skips all remaining work and goes to the
                // epilogue.
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027e2a9c;
                }
                NTRModern.ARM7.Scheduler.Cycles += 18;
                // Reads the word at R4+4096+1356, which is R4+5452 (0x154C). A zero word ends the
                // method without calling FUN_038050B8.
                ctx.R0 = ctx.R4 + 4096;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 1356);
                var tmp948 = ctx.R0;
                var tmp949 = 0u;
                var tmp950 = tmp948 - tmp949;
                ctx.N = ((int)tmp950 < 0);
                ctx.Z = tmp950 == 0;
                ctx.C = (tmp948 >= tmp949);
                ctx.V = ((int)((tmp948 ^ tmp949) & (tmp948 ^ tmp950)) < 0);
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027e2a9c;
                }
                // A nonzero word is still in R0 when FUN_038050B8 is called.
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2A78u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2A78u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2A78u)) return;
            L_027e2a78:
                NTRModern.ARM7.Scheduler.Cycles += 92;
                // These are the same four halfword writes as in FUN_027E2994, but the last value
                // is 43, equal to the word stored at the start of the buffer above.
                ctx.R1 = 128u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R1 = 8u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R1));
                ctx.R1 = 22u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                ctx.R1 = 43u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R1));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2A9Cu;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2A9Cu);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2A9Cu)) return;
            L_027e2a9c:
                do {
                    NTRModern.ARM7.Scheduler.Cycles += 10;
                    var tmp951 = ctx.R13;
                    var tmp952 = tmp951;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp952);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp952 + 4);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp952 + 8);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp952 + 12);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp952, 4);
                    ctx.R13 = tmp951 + 16;
                    var tmp953 = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp953, (tmp953 & 1) != 0);
                    if ((tmp953 & ~1u) == returnTarget) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                        return;
                    }
                    // The return address after FUN_037FCCA0 resumes at L_027e2a5c; the epilogue's
                    // own address repeats the pop.
                    switch (tmp953 & ~1u) {
                        case 0x027E2A5Cu:
                            goto L_027e2a5c;
                        case 0x027E2A9Cu: /* unwound */
                            break;
                        default:
                            // The span check covers 0x027E2A2A through 0x027E2AA3 (0x027E2A2A +
                            // 0x7A = 0x027E2AA4).
                            if (((tmp953 & ~1u) - 0x027E2A2Au) < 0x7Au) { throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2A28", 0x027E2AA0u, tmp953); }
                            var tmp954 = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp953);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, tmp954, returnTarget);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                            return;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Calls FUN_037FD380 with the words at offsets 1348 and 1352 of the block addressed by the
        /// word at 0x027E2B40, plus R2 = 64, and keeps the result in R5. A nonzero result gets
        /// halfwords at +12 and +14 and goes to FUN_037FCCA0. If that returns 0, a nonzero result
        /// is passed to FUN_027E2948. The word at R4+5452 then decides whether FUN_038050B8, the
        /// halfwords 128, 8, 22 and 128, and FUN_0380506C follow.
        /// </summary>
        public static void FUN_027E2AA8(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E2AA8u);
            {
                var returnTarget = ctx.R14 & ~1u;
                if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2AC4u)) goto L_027e2ac4;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2AECu)) goto L_027e2aec;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2B04u)) goto L_027e2b04;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2B18u)) goto L_027e2b18;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E2B38u)) goto L_027e2b38;
                }

                NTRModern.ARM7.Scheduler.Cycles += 50;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2AA8u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2AA8u);
                var tmp955 = ctx.R13;
                var tmp956 = tmp955 - 16;
                // Same four-word frame as FUN_027E2A28: R3, R4, R5 and R14 below SP, with SP
                // lowered by 16.
                NTRModern.ARM7.Memory.Write32(tmp956, ctx.R3);
                NTRModern.ARM7.Memory.Write32(tmp956 + 4, ctx.R4);
                NTRModern.ARM7.Memory.Write32(tmp956 + 8, ctx.R5);
                NTRModern.ARM7.Memory.Write32(tmp956 + 12, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp956, 4);
                ctx.R13 = tmp955 - 16;
                // R1 first holds the base read from 0x027E2B40 and is then overwritten with the
                // second argument. R0 has to be loaded from base+1348 before that overwrite,
                // because both loads use the old R1.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E2B40u);
                ctx.R2 = 64u;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1348);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1352);
                // R4 is loaded from 0x027E2B44 before the call and is used after it for R4+40 and
                // R4+5452.
                ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027E2B44u);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2AC4u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2AC4u);
                Funcs.FUN_037FD380(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2AC4u)) return;
            L_027e2ac4:
                NTRModern.ARM7.Scheduler.Cycles += 12;
                var tmp957 = ctx.R0;
                ctx.N = ((int)tmp957 < 0);
                ctx.Z = tmp957 == 0;
                // The result is kept in R5 as well as tested. On zero, R0 is forced to 0, so
                // L_027e2aec falls through and R5 = 0 then skips FUN_027E2948.
                ctx.R5 = tmp957;
                if (ctx.Z) ctx.R0 = 0;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 58;
                    // Writes the low 16 bits of the word at 0x027E2B48 to result+12 and 0 to
                    // result+14. It then calls FUN_037FCCA0 with R0 = R4+40, R1 = result and R2 =
                    // 0.
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E2B48u);
                    ctx.R1 = ctx.R5;
                    NTRModern.ARM7.Memory.Write16(ctx.R5 + 12, (ushort)(ctx.R0));
                    ctx.R2 = 0u;
                    ctx.R0 = ctx.R4 + 40;
                    NTRModern.ARM7.Memory.Write16(ctx.R5 + 14, (ushort)(ctx.R2));
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 0x027E2AECu;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2AECu);
                    Funcs.FUN_037FCCA0(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2AECu)) return;
                }
            L_027e2aec:
                NTRModern.ARM7.Scheduler.Cycles += 8;
                var tmp958 = ctx.R0;
                var tmp959 = 0u;
                var tmp960 = tmp958 - tmp959;
                ctx.N = ((int)tmp960 < 0);
                ctx.Z = tmp960 == 0;
                ctx.C = (tmp958 >= tmp959);
                ctx.V = ((int)((tmp958 ^ tmp959) & (tmp958 ^ tmp960)) < 0);
                // A nonzero answer from FUN_037FCCA0 goes straight to the epilogue, so neither
                // FUN_027E2948 nor the R4+5452 path runs.
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027e2b38;
                }
                NTRModern.ARM7.Scheduler.Cycles += 8;
                // Only a nonzero result from FUN_037FD380 is passed to FUN_027E2948, in R0.
                var tmp961 = ctx.R5;
                var tmp962 = 0u;
                var tmp963 = tmp961 - tmp962;
                ctx.N = ((int)tmp963 < 0);
                ctx.Z = tmp963 == 0;
                ctx.C = (tmp961 >= tmp962);
                ctx.V = ((int)((tmp961 ^ tmp962) & (tmp961 ^ tmp963)) < 0);
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                } else {
                    NTRModern.ARM7.Scheduler.Cycles += 8;
                    ctx.R0 = ctx.R5;
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    ctx.R14 = 0x027E2B04u;
                    LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2B04u);
                    Funcs.FUN_027E2948(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2B04u)) return;
                }
            L_027e2b04:
                NTRModern.ARM7.Scheduler.Cycles += 18;
                // Same R4+5452 word test as in FUN_027E2A28. It is reached both after FUN_027E2948
                // and when that call was skipped.
                ctx.R0 = ctx.R4 + 4096;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 1356);
                var tmp964 = ctx.R0;
                var tmp965 = 0u;
                var tmp966 = tmp964 - tmp965;
                ctx.N = ((int)tmp966 < 0);
                ctx.Z = tmp966 == 0;
                ctx.C = (tmp964 >= tmp965);
                ctx.V = ((int)((tmp964 ^ tmp965) & (tmp964 ^ tmp966)) < 0);
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto L_027e2b38;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2B18u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2B18u);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2B18u)) return;
            L_027e2b18:
                NTRModern.ARM7.Scheduler.Cycles += 88;
                // R2 holds 128 for both the first and the last halfword, giving 128, 8, 22 and 128
                // at offsets 0, 2, 4 and 6.
                ctx.R2 = 128u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R2));
                ctx.R1 = 8u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R1));
                ctx.R1 = 22u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)(ctx.R1));
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)(ctx.R2));
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027E2B38u;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027E2B38u);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E2B38u)) return;
            L_027e2b38:
                do {
                    // The epilogue pops R3, R4, R5 and R14 and raises SP by 16, as in
                    // FUN_027E2A28.
                    NTRModern.ARM7.Scheduler.Cycles += 10;
                    var tmp967 = ctx.R13;
                    var tmp968 = tmp967;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp968);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp968 + 4);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp968 + 8);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp968 + 12);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp968, 4);
                    ctx.R13 = tmp967 + 16;
                    var tmp969 = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp969, (tmp969 & 1) != 0);
                    if ((tmp969 & ~1u) == returnTarget) {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                        return;
                    }
                    // Return addresses after FUN_037FCCA0 and after FUN_027E2948 resume at their
                    // labels; the epilogue's own address repeats the pop.
                    switch (tmp969 & ~1u) {
                        case 0x027E2AECu:
                            goto L_027e2aec;
                        case 0x027E2B04u:
                            goto L_027e2b04;
                        case 0x027E2B38u: /* unwound */
                            break;
                        default:
                            // The span check covers 0x027E2AAA through 0x027E2B3F (0x027E2AAA +
                            // 0x96 = 0x027E2B40).
                            if (((tmp969 & ~1u) - 0x027E2AAAu) < 0x96u) { throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2AA8", 0x027E2B3Cu, tmp969); }
                            var tmp970 = ctx.R14;
                            LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp969);
                            LibRecomp.ARM7.Recomp.TailJump(ctx, tmp970, returnTarget);
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1)) << 5), 0xFF);
                            return;
                    }
                } while (true);
            }
        }

        /// <summary>
        /// Tail-jumps to the address stored at 0x027E2B54 with R0 through R3 and R14 unchanged, so
        /// the target returns directly to this method's caller.
        /// </summary>
        public static void FUN_027E2B4C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E2B4Cu);
            {
                var returnTarget = ctx.R14 & ~1u;
                NTRModern.ARM7.Scheduler.Cycles += 10;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E2B4Cu);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E2B4Cu);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(0x027E2B54u);
                var tmp971 = ctx.R12;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp971, (tmp971 & 1) != 0);
                if ((tmp971 & ~1u) == returnTarget) {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((tmp971 & 1)) << 5), 0xFF);
                    return;
                }
                // The span check covers 0x027E2B4E through 0x027E2B53, six bytes.
                if (((tmp971 & ~1u) - 0x027E2B4Eu) < 0x6u) { throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E2B4C", 0x027E2B50u, tmp971); }
                // TailJump gets the R14 saved before IndirectJump together with returnTarget. The
                // Thumb bit comes from bit 0 of the R12 target, not from R14.
                var tmp972 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp971);
                LibRecomp.ARM7.Recomp.TailJump(ctx, tmp972, returnTarget);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((tmp971 & 1)) << 5), 0xFF);
                return;
            }
        }
    }
}
