/*
 * Four translated routines. Each charges fetch and jump cycles to the ARM9 scheduler and runs
 * pending events once Cycles reaches NextEvent. Each returns by comparing the actual return target
 * with the entry R14 and copying that target's low bit into the CPSR Thumb bit. FUN_02026DF0
 * yields 0 or R0 plus 32 times the word at R0+20, chosen by bit 1 of the halfword at R0+6.
 * FUN_02026E04 returns FUN_02026CB4's result plus 8. FUN_02026E10 scans a two-entry table, calls
 * FUN_02026CB4 on a range match and reports a flag bit of its result. FUN_02026E50 returns at
 * once.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns 0 in R0 when bit 1 of the halfword at R0+6 is set; otherwise R0 + (word at
        /// R0+20) * 32. Example: R0 = 0x1000 with that bit clear and a word of 3 gives 0x1000 + 96.
        /// </summary>
        public static void FUN_02026DF0(RecompContext ctx) {
            Recomp.NoteEntry(33713648);
            // tr is the caller's return address with the Thumb bit cleared; every exit compares
            // the real return target against it to choose between a plain return and a redirected
            // jump.
            uint tr = ctx.R14 & ~1u;
            // When a resume is pending for the L_02026DFC block, the first block is skipped
            // entirely and execution continues at that label.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33713660)) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713632, 4, true);
            Recomp.NoteBlock(ctx, 33713648);
            // Scheduler events run at block start whenever the accumulated cycle count has reached
            // the next event time.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33713648);
            }
            ctx.R1 = Loads.Halfword(ctx.R0 + 6);
            // The shift pair isolates bit 1 of the halfword: <<30 moves it to bit 31 and >>31
            // brings it to bit 0. Z is set when the bit is clear, and C takes the last bit shifted
            // out, which is the halfword's bit 0.
            ctx.R1 = ctx.R1 << 30;
            {
                uint tmp = ctx.R1 >> 31;
                ctx.Z = tmp == 0;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = tmp;
            }
            // Only the taken branch (bit clear) is charged a jump; the fall-through path returns
            // 0.
            if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713660, true); }
            if (ctx.Z) goto L_02026DFC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713632, 2, true);
            ctx.R0 = 0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            uint ntr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr, (ntr & 1) != 0);
            // R14 is not changed on this path, so normally this matches tr and the function just
            // returns; the dispatch only runs for a changed return target.
            if ((ntr & ~1u) != tr) {
                switch (ntr & ~1u) {
                case 0x02026DFC: goto L_02026DFC;
                }
                // Unsigned range test: a target from 0x02026DF2 up to 0x02026E03 that is not the
                // known label throws; for example, 0x02026E00 gives 0x0E < 0x12. Targets below
                // 0x02026DF2 wrap to large values and fall through to IndirectJump.
                if ((ntr & ~1u) - 0x02026DF2 < 0x00000012) {
                    throw Recomp.JumpError("FUN_02026DF0", 33713658, ntr);
                }
                uint lr = ctx.R14;
                // Control passes to the foreign target, and TailJump then receives the saved R14
                // and the entry return address.
                Recomp.IndirectJump(ctx, ntr);
                Recomp.TailJump(ctx, lr, tr);
            }
            // Clears CPSR bit 5 (Thumb state) and sets it from bit 0 of the return address; the
            // other bits keep their values.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1))) << 5, 0b11111111);
            return;
            }
            L_02026DFC:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713632, 2, true) + CPUTiming.FetchCycles(33713664, 2, true);
                ctx.R1 = Loads.Word(ctx.R0 + 20);
                // The word is scaled by 32 before the add. The flags follow an ADDS: C is the
                // unsigned carry and V is the signed overflow of R0 + R1.
                ctx.R1 = ctx.R1 << 5;
                {
                    uint tmp = ctx.R0;
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = ctx.R0 < tmp;
                    ctx.V = (int)((tmp ^ ctx.R0) & (ctx.R1 ^ ctx.R0)) < 0;
                }
                // Same return protocol as the first exit, now with R0 holding the computed
                // pointer.
                uint ntr2 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr2, (ntr2 & 1) != 0);
                if ((ntr2 & ~1u) != tr) {
                    switch (ntr2 & ~1u) {
                    case 0x02026DFC: goto L_02026DFC;
                    }
                    if ((ntr2 & ~1u) - 0x02026DF2 < 0x00000012) {
                        throw Recomp.JumpError("FUN_02026DF0", 33713666, ntr2);
                    }
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ntr2);
                    Recomp.TailJump(ctx, lr, tr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1))) << 5, 0b11111111);
        }
        /// <summary>
        /// Pushes R3 and R14, calls FUN_02026CB4 with the registers as received, adds 8 to its R0
        /// result, then pops R3 and the return target.
        /// </summary>
        public static void FUN_02026E04(RecompContext ctx) {
            Recomp.NoteEntry(33713668);
            uint tr = ctx.R14 & ~1u;
            uint t0, t1;
            // A pending resume at the post-call block skips the push and the call; the pop below
            // still reads its frame from R13.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33713674)) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713664, 3, true);
            Recomp.NoteBlock(ctx, 33713668);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33713668);
            }
            t0 = ctx.R13;
            // Two-word push: R3 goes to SP-8 and R14 to SP-4, and SP is lowered only after both
            // stores.
            t1 = (t0 - 8);
            NTRModern.ARM9.Memory.Write32(t1 + 0, (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32(t1 + 4, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, true);
            ctx.R13 = (t0 - 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713332, true);
            // The odd return value marks a Thumb-state return into this function; PushActiveCall
            // and PopActiveCall bracket the call for the unwinding check below.
            ctx.R14 = 33713675;
            Recomp.PushActiveCall(33713674);
            Funcs.FUN_02026CB4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and resumption here fails, the function returns at once
            // without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33713674)) {
                return;
            }
            }
            // Resumption after FUN_02026CB4 lands here.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33713664, 2, true);
            {
                uint tmp = ctx.R0;
                // The result is the callee's R0 plus 8, for example 0x2000 becomes 0x2008; the
                // flags follow an ADDS.
                ctx.R0 = ctx.R0 + 8;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < tmp;
                ctx.V = (int)((tmp ^ ctx.R0) & (8 ^ ctx.R0)) < 0;
            }
            t0 = ctx.R13;
            t1 = t0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(t1 + 0);
            // The return target comes from the saved stack slot, not from the current R14.
            uint ntr = NTRModern.ARM9.Memory.Read32(t1 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 2, false);
            ctx.R13 = (t0 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr, (ntr & 1) != 0);
            if ((ntr & ~1u) != tr) {
                // Targets from 0x02026E06 up to 0x02026E0D throw, because this function has no
                // internal label to redirect to.
                if ((ntr & ~1u) - 0x02026E06 < 0x00000008) {
                    throw Recomp.JumpError("FUN_02026E04", 33713676, ntr);
                }
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, ntr);
                Recomp.TailJump(ctx, lr, tr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ntr & 1))) << 5, 0b11111111);
        }
        /// <summary>
        /// Returns 1 in R0 when R0 lies in [start, end) of one of two 36-byte table entries (start
        /// at entry offset 4, end at offset 8) and bit 2 of the halfword at offset 6 of
        /// FUN_02026CB4's result is set. It returns 0 otherwise.
        /// </summary>
        public static void FUN_02026E10(RecompContext ctx) {
            Recomp.NoteEntry(33713680);
            uint tr = ctx.R14 & ~1u;
            uint t0, t1;
            // Each resume address is tried in turn and jumps to its block, skipping the prologue
            // and the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33713690)) goto L_02026E1A;
                if (Recomp.TakePendingResume(33713712)) goto L_02026E30;
                if (Recomp.TakePendingResume(33713726)) goto L_02026E3E;
                if (Recomp.TakePendingResume(33713730)) goto L_02026E42;
                if (Recomp.TakePendingResume(33713732)) goto L_02026E44;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713664, 5, true);
            Recomp.NoteBlock(ctx, 33713680);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33713680);
            }
            t0 = ctx.R13;
            // Four-word push: R3, R4, R5 and R14 go to SP-16, SP-12, SP-8 and SP-4.
            t1 = (t0 - 16);
            NTRModern.ARM9.Memory.Write32(t1 + 0, (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32(t1 + 4, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(t1 + 8, (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32(t1 + 12, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, true);
            ctx.R13 = (t0 - 16);
            ctx.R1 = 0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33713740);
            // R4 is the table base loaded from a literal, R2 = 36 is the entry stride, and R1 is
            // the index starting at 0. The loop enters at its test.
            ctx.R4 = 34768600;
            ctx.R2 = 36;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713732, true);
            goto L_02026E44;
            L_02026E1A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713664, 3, true) + CPUTiming.FetchCycles(33713696, 3, true);
                Recomp.NoteBlock(ctx, 33713690);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33713690);
                }
                ctx.R3 = ctx.R1;
                {
                    // R5 = base + index * 36; for example, index 1 gives base + 36.
                    uint tmp = ctx.R2 * ctx.R3;
                    ctx.R3 = tmp;
                }
                ctx.R5 = (ctx.R4 + ctx.R3);
                ctx.R3 = Loads.Word(ctx.R5 + 4);
                {
                    uint tmp = ctx.R0;
                    // Only C is used: it is set when R0 >= the entry's start (unsigned), and a
                    // value below start skips to the next index.
                    ctx.C = tmp >= ctx.R3;
                }
                if (!(ctx.C)) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713730, true); }
                if (!(ctx.C)) goto L_02026E42;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713696, 3, true);
                ctx.R3 = Loads.Word(ctx.R5 + 8);
                {
                    uint tmp = ctx.R0;
                    uint tmp2 = ctx.R3;
                    uint res = tmp - tmp2;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    // A value at or beyond the entry's end (unsigned) also skips, so a match
                    // requires start <= R0 < end.
                    ctx.C = tmp >= tmp2;
                    ctx.V = (int)((tmp ^ tmp2) & (tmp ^ res)) < 0;
                }
                if (ctx.C) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713730, true); }
                if (ctx.C) goto L_02026E42;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713696, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713332, true);
                // R0 is passed unchanged to FUN_02026CB4. The loop never resumes after this call,
                // so R1, R2 and R5 are not needed afterwards, and the second entry is not checked.
                ctx.R14 = 33713713;
                Recomp.PushActiveCall(33713712);
                Funcs.FUN_02026CB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33713712)) {
                    return;
                }
            L_02026E30:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713696, 5, true);
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                // Bit 2 of the halfword at result+6 is isolated by <<29 then >>31; comparing with
                // 1 sets Z only when the bit is set.
                ctx.R0 = ctx.R0 << 29;
                ctx.R0 = ctx.R0 >> 31;
                {
                    uint tmp = ctx.R0;
                    uint tmp2 = 1;
                    uint res = tmp - tmp2;
                    ctx.Z = res == 0;
                    ctx.C = tmp >= tmp2;
                    ctx.V = (int)((tmp ^ tmp2) & (tmp ^ res)) < 0;
                }
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713726, true); }
                if (!ctx.Z) goto L_02026E3E;
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33713696, 2, true);
                // Match with the bit set: returns 1 after popping R3-R5 and the return target.
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                t0 = ctx.R13;
                t1 = t0;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t1 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t1 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t1 + 8);
                uint ntr = NTRModern.ARM9.Memory.Read32(t1 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, false);
                ctx.R13 = (t0 + 16);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr, (ntr & 1) != 0);
                // A changed return target that equals an internal label resumes that block. Other
                // targets inside the function's range throw, and anything else becomes an indirect
                // jump.
                if ((ntr & ~1u) != tr) {
                    switch (ntr & ~1u) {
                    case 0x02026E1A: goto L_02026E1A;
                    case 0x02026E3E: goto L_02026E3E;
                    case 0x02026E42: goto L_02026E42;
                    case 0x02026E44: goto L_02026E44;
                    }
                    if ((ntr & ~1u) - 0x02026E12 < 0x0000003E) {
                        throw Recomp.JumpError("FUN_02026E10", 33713724, ntr);
                    }
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ntr);
                    Recomp.TailJump(ctx, lr, tr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ntr & 1))) << 5, 0b11111111);
                return;
            L_02026E3E:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33713696, 1, true) + CPUTiming.FetchCycles(33713728, 1, true);
                // Match with the bit clear: returns 0.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                t0 = ctx.R13;
                t1 = t0;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t1 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t1 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t1 + 8);
                uint ntr2 = NTRModern.ARM9.Memory.Read32(t1 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, false);
                ctx.R13 = (t0 + 16);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr2, (ntr2 & 1) != 0);
                if ((ntr2 & ~1u) != tr) {
                    switch (ntr2 & ~1u) {
                    case 0x02026E1A: goto L_02026E1A;
                    case 0x02026E3E: goto L_02026E3E;
                    case 0x02026E42: goto L_02026E42;
                    case 0x02026E44: goto L_02026E44;
                    }
                    if ((ntr2 & ~1u) - 0x02026E12 < 0x0000003E) {
                        throw Recomp.JumpError("FUN_02026E10", 33713728, ntr2);
                    }
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ntr2);
                    Recomp.TailJump(ctx, lr, tr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ntr2 & 1))) << 5, 0b11111111);
                return;
            L_02026E42:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713728, 1, true);
                // Advances to the next table index.
                ctx.R1 = (ctx.R1 + 1);
            L_02026E44:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713728, 2, true);
                {
                    uint tmp = ctx.R1;
                    uint tmp2 = 2;
                    // Signed less-than via N != V, so indices 0 and 1 run the body. At 2 the
                    // difference is 0, N and V are both clear, and the loop ends.
                    uint res = tmp - tmp2;
                    ctx.N = (int)res < 0;
                    ctx.C = tmp >= tmp2;
                    ctx.V = (int)((tmp ^ tmp2) & (tmp ^ res)) < 0;
                }
                if (ctx.N != ctx.V) { NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713690, true); }
                if (ctx.N != ctx.V) goto L_02026E1A;
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33713728, 2, true);
                // No entry matched: returns 0.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                t0 = ctx.R13;
                t1 = t0;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(t1 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(t1 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(t1 + 8);
                uint ntr3 = NTRModern.ARM9.Memory.Read32(t1 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 4, false);
                ctx.R13 = (t0 + 16);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr3, (ntr3 & 1) != 0);
                if ((ntr3 & ~1u) != tr) {
                    switch (ntr3 & ~1u) {
                    case 0x02026E1A: goto L_02026E1A;
                    case 0x02026E3E: goto L_02026E3E;
                    case 0x02026E42: goto L_02026E42;
                    case 0x02026E44: goto L_02026E44;
                    }
                    if ((ntr3 & ~1u) - 0x02026E12 < 0x0000003E) {
                        throw Recomp.JumpError("FUN_02026E10", 33713738, ntr3);
                    }
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ntr3);
                    Recomp.TailJump(ctx, lr, tr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ntr3 & 1))) << 5, 0b11111111);
        }
        /// <summary>
        /// Returns immediately through R14 without changing any general register; only cycles,
        /// events and the CPSR Thumb bit are affected.
        /// </summary>
        public static void FUN_02026E50(RecompContext ctx) {
            Recomp.NoteEntry(33713744);
            uint tr = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33713728, 1, true);
            Recomp.NoteBlock(ctx, 33713744);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33713744);
            }
            uint ntr = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ntr, (ntr & 1) != 0);
            if ((ntr & ~1u) != tr) {
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, ntr);
                Recomp.TailJump(ctx, lr, tr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1))) << 5, 0b11111111);
        }
    }
}
