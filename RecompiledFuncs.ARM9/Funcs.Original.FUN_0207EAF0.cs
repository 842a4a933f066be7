/*
 * Runs a guest routine on a RecompContext with Scheduler.Cycles charged per fetch and memory
 * access. It uses a word at 0x21a47f0+0x30 to pick an entry from the table at 0x21a4888,
 * multiplies it by 0x256 and adds 0x21a1b8c to get a record address, which it keeps in R5. It then
 * checks the record's halfword at offset 0x24c against the result of FUN_0207E4C8. It either
 * stores that result there, calls FUN_0207E534 and writes 3 to 0x21a47f0+0x3c, or calls
 * FUN_0205CEA8 with 0xa7 or 0xa8 and writes 1 there. Labels after calls and branch targets double
 * as resume points, so an unwound call chain can re-enter partway through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes one argument in R0, which it parks at [SP]; every other input comes from fixed
        /// guest addresses. On return R4–R7 and SP are restored from the frame. R0 ends as 3 on the
        /// store path and as 0x21a47f0 on the other two paths.
        /// </summary>
        public static void FUN_0207EAF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207eaf0);
            // Caller's return address with the Thumb bit cleared; the epilogue compares the popped
            // return address against it to tell a plain return from any other jump.
            uint jBit = ctx.R14 & 0xfffffffe;
            // A pending resume jumps straight to the matching label and skips the prologue, so the
            // stack frame is not pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x207eb10)) goto L_0207eb10;
                if (Recomp.TakePendingResume(0x207eb2a)) goto L_0207eb2a;
                if (Recomp.TakePendingResume(0x207eb3e)) goto L_0207eb3e;
                if (Recomp.TakePendingResume(0x207eb44)) goto L_0207eb44;
                if (Recomp.TakePendingResume(0x207eb4c)) goto L_0207eb4c;
                if (Recomp.TakePendingResume(0x207eb5c)) goto L_0207eb5c;
                if (Recomp.TakePendingResume(0x207eb60)) goto L_0207eb60;
                if (Recomp.TakePendingResume(0x207eb66)) goto L_0207eb66;
                if (Recomp.TakePendingResume(0x207eb7e)) goto L_0207eb7e;
                if (Recomp.TakePendingResume(0x207eb88)) goto L_0207eb88;
                if (Recomp.TakePendingResume(0x207eb8e)) goto L_0207eb8e;
                if (Recomp.TakePendingResume(0x207eb92)) goto L_0207eb92;
                if (Recomp.TakePendingResume(0x207eb96)) goto L_0207eb96;
                if (Recomp.TakePendingResume(0x207eb9c)) goto L_0207eb9c;
            }
            // Charges the fetch cost of the two blocks holding the entry code, then services
            // scheduled events once the cycle count reaches the next event.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eae0, 8, true) + CPUTiming.FetchCycles(0x207eb00, 8, true);
            Recomp.NoteBlock(ctx, 0x207eaf0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x207eaf0);
            uint ctxR13 = ctx.R13;
            // Five words go upward from SP-0x14 in the order R4, R5, R6, R7, R14, so the return
            // address sits highest, as a Thumb PUSH lays them out.
            uint t3 = ctxR13 - 0x14;
            Memory.Write32(t3, ctx.R4);
            Memory.Write32(t3 + 4, ctx.R5);
            Memory.Write32(t3 + 8, ctx.R6);
            Memory.Write32(t3 + 12, ctx.R7);
            Memory.Write32(t3 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 5, true);
            ctx.R13 = ctxR13 - 0x14;
            // Second drop of 0x14 reserves locals, making a frame of 0x28 bytes: [SP] holds the
            // incoming R0 and SP+4 is the buffer handed to FUN_0203C8C0 and FUN_020750A0.
            ctx.R13 = ctx.R13 - 0x14;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R1 = 0x21a47f0;
            // Saved before R0 is overwritten with 0xd; only the store path reads it back.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x30);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba4);
            ctx.R6 = 0x21a4888;
            // Index times 4 selects a word: a value of 2 at +0x30 reads the entry at 0x21a4888+8 =
            // 0x21a4890.
            ctx.R1 = ctx.R1 << 0x2;
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba8);
            ctx.R4 = 0x256;
            ctx.R2 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207ebac);
            ctx.R5 = 0x21a1b8c;
            // Entry 2 gives 2*0x256 = 0x4ac, so the address passed in R1 is 0x21a1b8c+0x4ac =
            // 0x21a2038; R2 keeps the 0x4ac offset.
            var t4 = ctx.R4 * ctx.R2;
            ctx.R2 = t4;
            ctx.R0 = 0xd;
            var t5 = ctx.R5;
            var t6 = ctx.R2;
            var t7 = t5 + t6;
            // Flags mirror a flag-setting add: C is the unsigned carry (sum below an operand) and
            // V is signed overflow (sum sign differs from both operands).
            ctx.N = (int)t7 < 0;
            ctx.Z = t7 == 0;
            ctx.C = t7 < t5;
            ctx.V = (int)((t5 ^ t7) & (t6 ^ t7)) < 0;
            ctx.R1 = t7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            // Return address is the resume label with bit 0 set, so the callee returns in Thumb
            // state.
            ctx.R14 = 0x207eb11;
            Recomp.PushActiveCall(0x207eb10);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding and this frame cannot resume at the label, return at
            // once so the unwind moves up to the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb10))
                return;
            L_0207eb10:;
            // The index is loaded again because R1 and R2 were handed to the callee; the code
            // relies on R4 (0x256) and R6 (table base) still holding their values.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb00, 8, true) + CPUTiming.FetchCycles(0x207eb20, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R0 = 0x21a47f0;
            ctx.R0 = Loads.Word(ctx.R0 + 0x30);
            ctx.R0 = ctx.R0 << 0x2;
            ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
            ctx.R1 = ctx.R0;
            var t8 = ctx.R4 * ctx.R1;
            ctx.R1 = t8;
            var t9 = ctx.R5;
            var t10 = ctx.R1;
            var t11 = t9 + t10;
            ctx.N = (int)t11 < 0;
            ctx.Z = t11 == 0;
            ctx.C = t11 < t9;
            ctx.V = (int)((t9 ^ t11) & (t10 ^ t11)) < 0;
            // R5 now holds the record address for the rest of the routine.
            ctx.R5 = t11;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R0 = 0x21a47f0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R1 = 0x21a47f0;
            // Arguments for FUN_0207E4C8; the store path passes the same two words to
            // FUN_0207E534.
            ctx.R0 = Loads.Word(ctx.R0 + 0x54);
            ctx.R1 = Loads.Word(ctx.R1 + 0x38);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207e4c8, true);
            ctx.R14 = 0x207eb2b;
            Recomp.PushActiveCall(0x207eb2a);
            Funcs.FUN_0207E4C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb2a))
                return;
            L_0207eb2a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb20, 7, true);
            // Result kept in R7: it is compared with the record halfword and, on the store path,
            // written into it.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R4;
            // 0x256-0xa = 0x24c, the halfword offset inside the record that every later read and
            // write uses.
            ctx.R0 = ctx.R0 - 0xa;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R0);
            // R6 is zeroed before the test, so a zero halfword reaches L_0207eb66 with R6 = 0 and
            // takes the store path.
            ctx.R6 = 0x0;
            var t12 = ctx.R1;
            var t13 = ctx.R6;
            var t14 = t12 - t13;
            ctx.N = (int)t14 < 0;
            ctx.Z = t14 == 0;
            ctx.C = t12 >= t13;
            ctx.V = (int)((t12 ^ t13) & (t12 ^ t14)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb66, true);
                goto L_0207eb66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb20, 3, true);
            // Points at the local buffer above the saved argument; both following calls get the
            // same buffer.
            ctx.R0 = ctx.R13 + 0x4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0, true);
            ctx.R14 = 0x207eb3f;
            Recomp.PushActiveCall(0x207eb3e);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb3e))
                return;
            L_0207eb3e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb20, 1, true) + CPUTiming.FetchCycles(0x207eb40, 2, true);
            ctx.R0 = ctx.R13 + 0x4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20750a0, true);
            ctx.R14 = 0x207eb45;
            Recomp.PushActiveCall(0x207eb44);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb44))
                return;
            L_0207eb44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb40, 4, true);
            // FUN_020750A0's result becomes the second argument, and R0 = R6 + 0 = 0 is the first,
            // for FUN_02025A28.
            ctx.R1 = ctx.R0;
            var t15 = ctx.R6;
            uint t16 = 0x0;
            var t17 = t15 + t16;
            ctx.N = (int)t17 < 0;
            ctx.Z = t17 == 0;
            ctx.C = t17 < t15;
            ctx.V = (int)((t15 ^ t17) & (t16 ^ t17)) < 0;
            ctx.R0 = t17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            ctx.R14 = 0x207eb4d;
            Recomp.PushActiveCall(0x207eb4c);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb4c))
                return;
            L_0207eb4c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb40, 4, true);
            // R4 becomes 0x24c, and the halfword is read again after the three calls before it is
            // compared with R7.
            ctx.R4 = ctx.R4 - 0xa;
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R4);
            var t18 = ctx.R0 - ctx.R7;
            ctx.Z = t18 == 0;
            // Equal values take the 0xa7 path and skip the store.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb60, true);
                goto L_0207eb60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb40, 4, true);
            var t19 = ctx.R6;
            uint t20 = 0x0;
            var t21 = t19 + t20;
            ctx.C = t21 < t19;
            ctx.V = (int)((t19 ^ t21) & (t20 ^ t21)) < 0;
            ctx.R0 = t21;
            // Different values call FUN_0205CEA8(0, 0xa6), and its result in R6 decides the branch
            // at L_0207eb66.
            uint t22 = 0xa6;
            ctx.N = (int)t22 < 0;
            ctx.Z = t22 == 0;
            ctx.R1 = t22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207eb5d;
            Recomp.PushActiveCall(0x207eb5c);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb5c))
                return;
            L_0207eb5c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb40, 2, true);
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb66, true);
            goto L_0207eb66;
            L_0207eb60:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb60, 3, true);
            // R6 is still 0 on this path, so R0 = 0 and the shared call at L_0207eb92 receives (0,
            // 0xa7).
            var t23 = ctx.R6;
            uint t24 = 0x0;
            var t25 = t23 + t24;
            ctx.C = t25 < t23;
            ctx.V = (int)((t23 ^ t25) & (t24 ^ t25)) < 0;
            ctx.R0 = t25;
            uint t26 = 0xa7;
            ctx.N = (int)t26 < 0;
            ctx.Z = t26 == 0;
            ctx.R1 = t26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb92, true);
            goto L_0207eb92;
            L_0207eb66:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb60, 2, true);
            // Reached with R6 = 0 from the zero-halfword test or with FUN_0205CEA8's result; a
            // nonzero value takes the 0xa8 path.
            var t27 = ctx.R6;
            uint t28 = 0x0;
            var t29 = t27 - t28;
            ctx.Z = t29 == 0;
            ctx.C = t27 >= t28;
            ctx.V = (int)((t27 ^ t28) & (t27 ^ t29)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb8e, true);
                goto L_0207eb8e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb60, 10, true);
            // Incoming argument times 4 indexes the word table at 0x20efbc0; that word is the
            // second argument to FUN_0205CEA8.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = 0x93;
            ctx.R2 = ctx.R1 << 0x2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207ebb0);
            ctx.R1 = 0x20efbc0;
            // 0x93<<2 = 0x24c, the same record offset; C takes bit 30 of 0x93, the last bit
            // shifted out, as LSLS sets it.
            var t30 = ctx.R0 << 0x2;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = t30;
            // Only the low 16 bits of R7 are stored.
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R7);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            uint t31 = 0x0;
            ctx.N = (int)t31 < 0;
            ctx.Z = t31 == 0;
            ctx.R0 = t31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207eb7f;
            Recomp.PushActiveCall(0x207eb7e);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb7e))
                return;
            L_0207eb7e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb60, 1, true) + CPUTiming.FetchCycles(0x207eb80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R4 = 0x21a47f0;
            // R4 now holds the base 0x21a47f0, which the store of 3 below relies on.
            ctx.R0 = Loads.Word(ctx.R4 + 0x54);
            ctx.R1 = Loads.Word(ctx.R4 + 0x38);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207e534, true);
            ctx.R14 = 0x207eb89;
            Recomp.PushActiveCall(0x207eb88);
            Funcs.FUN_0207E534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb88))
                return;
            L_0207eb88:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb80, 3, true);
            uint t32 = 0x3;
            ctx.N = (int)t32 < 0;
            ctx.Z = t32 == 0;
            ctx.R0 = t32;
            // After writing 3, jumps past the store of 1 straight to the epilogue.
            Memory.Write32(ctx.R4 + 0x3c, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207eb9c, true);
            goto L_0207eb9c;
            L_0207eb8e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb80, 2, true);
            // Sets up FUN_0205CEA8(0, 0xa8) and falls into the call shared with the 0xa7 path.
            ctx.R0 = 0x0;
            uint t33 = 0xa8;
            ctx.N = (int)t33 < 0;
            ctx.Z = t33 == 0;
            ctx.R1 = t33;
            L_0207eb92:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207eb97;
            Recomp.PushActiveCall(0x207eb96);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207eb96))
                return;
            L_0207eb96:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207eb80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207eba0);
            ctx.R0 = 0x21a47f0;
            uint t34 = 0x1;
            ctx.N = (int)t34 < 0;
            ctx.Z = t34 == 0;
            ctx.R1 = t34;
            // Both the 0xa7 and 0xa8 paths end by writing 1 here, then fall into the epilogue.
            Memory.Write32(ctx.R0 + 0x3c, ctx.R1);
            L_0207eb9c:;
            uint t37;
            // Runs once; break leaves for the CPSR update, and the labels inside let a dispatched
            // jump re-enter it.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207eb80, 2, true);
                // Drops the 0x14 bytes of locals first, then pops the five saved words and
                // releases 0x14 more, undoing the whole 0x28-byte frame.
                ctx.R13 = ctx.R13 + 0x14;
                var t35 = ctx.R13;
                var t36 = t35;
                ctx.R4 = Memory.Read32(t36);
                ctx.R5 = Memory.Read32(t36 + 4);
                ctx.R6 = Memory.Read32(t36 + 8);
                ctx.R7 = Memory.Read32(t36 + 12);
                t37 = Memory.Read32(t36 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t36, 5, false);
                ctx.R13 = t35 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t37, (t37 & 1) != 0);
                // Return target equal to the caller's R14 (bit 0 ignored) is an ordinary return.
                if ((t37 & 0xfffffffe) == jBit) {
                    break;
                }
                // Any other target that is a label here continues in this function. A target
                // elsewhere inside 0x207eaf2–0x207ebb3 throws JumpError. Any remaining target is
                // run through IndirectJump and then TailJump with the current R14 and jBit.
                switch (t37 & 0xfffffffe) {
                    case 0x207eb60: goto L_0207eb60;
                    case 0x207eb66: goto L_0207eb66;
                    case 0x207eb8e: goto L_0207eb8e;
                    case 0x207eb92: goto L_0207eb92;
                    case 0x207eb9c: goto L_0207eb9c;
                }
                if ((t37 & 0xfffffffe) is >= 0x207eaf2 and <= 0x207ebb3)
                    throw Recomp.JumpError("FUN_0207EAF0", 0x207eb9e, t37);
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, t37);
                Recomp.TailJump(ctx, returnAddr, jBit);
            } while (false);
            // Clears CPSR bit 5 and copies bit 0 of the return address into it, so the state after
            // return follows the low bit of the return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263 | (t37 & 1) << 5, 255);
        }
    }
}
