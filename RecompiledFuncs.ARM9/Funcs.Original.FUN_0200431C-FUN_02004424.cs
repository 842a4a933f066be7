/*
 * Emulates five ARM9 routines that share a state block at 0x02113DC4: a halfword flag at +0, a
 * word at +4 and a 64-bit counter at +8 (low) and +0xC (high). FUN_0200431C runs a one-time setup
 * guarded by the flag. The setup zeroes the counter, writes the halfword registers at 0x04000102
 * and 0x04000100, and passes FUN_0200436C's Thumb address 0x0200436D with R0 = 8 to FUN_02002B40.
 * FUN_0200436C adds one to the counter on each call. FUN_020043AC combines the counter with a
 * halfword sampled from 0x04000100 into a 64-bit value in R0:R1. FUN_02004360 and FUN_02004424
 * return the flag and the raw halfword.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Runs the setup only while the halfword flag at 0x02113DC4 is 0. Later calls go straight
        /// to the epilogue with R0 still holding the nonzero flag. A resumed call jumps to the
        /// label after the call it was inside, so it skips the event check and the stack push.
        /// </summary>
        public static void FUN_0200431C(RecompContext ctx) {
            Recomp.NoteEntry(0x0200431Cu);
            // Bit 0 (the Thumb bit) is masked off so this can be compared with the popped return
            // address, which the epilogue masks the same way.
            uint returnTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02004332u)) goto label_02004332;
                if (Recomp.TakePendingResume(0x0200434Au)) goto label_0200434A;
                if (Recomp.TakePendingResume(0x02004350u)) goto label_02004350;
                if (Recomp.TakePendingResume(0x02004352u)) goto label_02004352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004300u, 2, true) + CPUTiming.FetchCycles(0x02004320u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200431Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200431Cu);
            uint fn_0200431C_sp = ctx.R13;
            // Mirrors a push of R3, R4, R5 and LR: the four words go from SP-16 upward in register
            // order. The epilogue reads them back in that order and adds the same 16 to SP.
            uint fn_0200431C_baseAddress = fn_0200431C_sp - 0x10;
            Memory.Write32(fn_0200431C_baseAddress, ctx.R3);
            Memory.Write32(fn_0200431C_baseAddress + 4u, ctx.R4);
            Memory.Write32(fn_0200431C_baseAddress + 0x8u, ctx.R5);
            Memory.Write32(fn_0200431C_baseAddress + 0xCu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_0200431C_baseAddress, 4, true);
            ctx.R13 = fn_0200431C_sp - 0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004354u);
            ctx.R5 = 0x02113DC4u;
            // Loads the flag. The subtraction of 0 below only sets flags, and Z set means setup
            // has not yet run.
            ctx.R0 = Loads.Halfword(ctx.R5);
            uint fn_0200431C_lhs0 = ctx.R0;
            uint fn_0200431C_rhs0 = 0x0u;
            uint fn_0200431C_res0 = fn_0200431C_lhs0 - fn_0200431C_rhs0;
            ctx.N = (int)fn_0200431C_res0 < 0;
            ctx.Z = fn_0200431C_res0 == 0;
            ctx.C = fn_0200431C_lhs0 >= fn_0200431C_rhs0;
            ctx.V = ((fn_0200431C_lhs0 ^ fn_0200431C_rhs0) & (fn_0200431C_lhs0 ^ fn_0200431C_res0)) >> 31 != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004352u, true);
                goto label_02004352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004320u, 6, true);
            ctx.R0 = 0x1u;
            // The flag is set before the calls, so any call that arrives while setup is still
            // running sees a nonzero flag and skips it.
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R4 = 0x0u;
            uint fn_0200431C_cond0 = 0x0u;
            ctx.N = (int)fn_0200431C_cond0 < 0;
            ctx.Z = fn_0200431C_cond0 == 0;
            // R0 = 0 is the argument to FUN_02004304. R4 also stays 0 and serves as the zero value
            // for every store that follows.
            ctx.R0 = fn_0200431C_cond0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004304u, true);
            // The link value is the resume label plus 1, marking a Thumb return. PushActiveCall
            // records the label itself so an unwind can identify this call site.
            ctx.R14 = 0x02004333u;
            Recomp.PushActiveCall(0x02004332u);
            Funcs.FUN_02004304(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this address, the routine
            // returns at once. The TakePendingResume checks at entry let a later entry continue
            // from this label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004332u)) return;
            label_02004332:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004320u, 7, true) + CPUTiming.FetchCycles(0x02004340u, 5, true);
            // Zeroes the 64-bit counter, low word first and then the high word.
            Memory.Write32(ctx.R5 + 0x8u, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004358u);
            ctx.R1 = 0x04000102u;
            Memory.Write32(ctx.R5 + 0xCu, ctx.R4);
            // Writes 0 to the halfword at 0x04000102, then 0 to 0x04000100 (computed as R1 - 2),
            // and only then 0xC1 to 0x04000102. FUN_0200436C repeats this exact sequence.
            Memory.Write16(ctx.R1, (ushort)ctx.R4);
            uint fn_0200431C_lhs1 = ctx.R1;
            uint fn_0200431C_rhs1 = 0x2u;
            uint fn_0200431C_res1 = fn_0200431C_lhs1 - fn_0200431C_rhs1;
            ctx.C = fn_0200431C_lhs1 >= fn_0200431C_rhs1;
            ctx.V = ((fn_0200431C_lhs1 ^ fn_0200431C_rhs1) & (fn_0200431C_lhs1 ^ fn_0200431C_res1)) >> 31 != 0;
            ctx.R0 = fn_0200431C_res1;
            Memory.Write16(ctx.R0, (ushort)ctx.R4);
            ctx.R0 = 0xC1u;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200435Cu);
            // 0x0200436D is FUN_0200436C's entry with the Thumb bit set. It is passed with R0 = 8
            // to FUN_02002B40, and R0 = 8 is passed again to FUN_02002C20.
            ctx.R1 = 0x0200436Du;
            uint fn_0200431C_cond1 = 0x8u;
            ctx.N = (int)fn_0200431C_cond1 < 0;
            ctx.Z = fn_0200431C_cond1 == 0;
            ctx.R0 = fn_0200431C_cond1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B40u, true);
            ctx.R14 = 0x0200434Bu;
            Recomp.PushActiveCall(0x0200434Au);
            Funcs.FUN_02002B40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200434Au)) return;
            label_0200434A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004340u, 3, true);
            uint fn_0200431C_cond2 = 0x8u;
            ctx.N = (int)fn_0200431C_cond2 < 0;
            ctx.Z = fn_0200431C_cond2 == 0;
            ctx.R0 = fn_0200431C_cond2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002C20u, true);
            ctx.R14 = 0x02004351u;
            Recomp.PushActiveCall(0x02004350u);
            Funcs.FUN_02002C20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02004350u)) return;
            label_02004350:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004340u, 1, true);
            // Clears the word at +4 after both calls. FUN_0200436C rewrites the
            // 0x04000102/0x04000100 registers only while this word is nonzero.
            Memory.Write32(ctx.R5 + 0x4u, ctx.R4);
            label_02004352:;
            uint fn_0200431C_lr0;
            // Pops R3, R4, R5 and the saved LR. The loop repeats only when the popped address is
            // this label. Any other address that is not the caller's return target goes through
            // IndirectJump and then TailJump, which receives the current R14 and the expected
            // return target.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004340u, 1, true);
                uint fn_0200431C_sp0 = ctx.R13;
                uint fn_0200431C_baseAddress0 = fn_0200431C_sp0;
                ctx.R3 = Memory.Read32(fn_0200431C_baseAddress0);
                ctx.R4 = Memory.Read32(fn_0200431C_baseAddress0 + 0x4u);
                ctx.R5 = Memory.Read32(fn_0200431C_baseAddress0 + 0x8u);
                fn_0200431C_lr0 = Memory.Read32(fn_0200431C_baseAddress0 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_0200431C_baseAddress0, 4, false);
                ctx.R13 = fn_0200431C_sp0 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(fn_0200431C_lr0, (fn_0200431C_lr0 & 1u) != 0);
                if ((fn_0200431C_lr0 & ~1u) != returnTarget) {
                    if ((fn_0200431C_lr0 & ~1u) == 0x02004352u) continue;
                    // Unsigned wraparound lets one comparison check both bounds, since addresses
                    // below 0x0200431E wrap to large values. For example, 0x02004340 - 0x0200431E
                    // = 0x22 < 0x42 and throws, while 0x02004360 gives exactly 0x42 and does not.
                    if (((fn_0200431C_lr0 & ~1u) - 0x0200431Eu) < 0x42u) throw Recomp.JumpError("FUN_0200431C", 0x02004352u, fn_0200431C_lr0);
                    uint target7 = ctx.R14;
                    Recomp.IndirectJump(ctx, fn_0200431C_lr0);
                    Recomp.TailJump(ctx, target7, returnTarget);
                }
                break;
            }
            // Sets CPSR bit 5 (Thumb) from bit 0 of the return address, so the caller resumes in
            // the state its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fn_0200431C_lr0 & 0x1u) << 5), 255);
        }
        /// <summary>
        /// Returns the setup flag in R0: the halfword at 0x02113DC4, which is 0 until FUN_0200431C
        /// has run. No stack frame is built, so the return address is R14 itself.
        /// </summary>
        public static void FUN_02004360(RecompContext ctx) {
            Recomp.NoteEntry(0x02004360u);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004360u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004360u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004360u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004368u);
            ctx.R0 = 0x02113DC4u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint target8 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target8, (target8 & 1u) != 0);
            if ((target8 & ~1u) != returnTarget) {
                // The range 0x02004362 to 0x0200436B is this routine's own body, so a jump into it
                // is rejected.
                if (((target8 & ~1u) - 0x02004362u) < 0xAu) throw Recomp.JumpError("FUN_02004360", 0x02004364u, target8);
                uint target9 = ctx.R14;
                Recomp.IndirectJump(ctx, target8);
                Recomp.TailJump(ctx, target9, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 255);
        }
        /// <summary>
        /// Adds 1 to the 64-bit counter at 0x02113DC4+8 on every call. While the word at +4 is
        /// nonzero, it also rewrites the 0x04000102/0x04000100 registers and clears that word. It
        /// ends with a tail jump to 0x02002BD1 with R0 = 0, R1 = its own Thumb address and R2 = 0.
        /// </summary>
        public static void FUN_0200436C(RecompContext ctx) {
            Recomp.NoteEntry(0x0200436Cu);
            uint returnTarget = ctx.R14 & ~1u;
            // A resume at 0x02004390 skips the increment and register block and goes straight to
            // the tail-jump loop. This brace closes just before that loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02004390u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004360u, 10, true) + CPUTiming.FetchCycles(0x02004380u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200436Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200436Cu);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200439Cu);
            ctx.R0 = 0x02113DC4u;
            ctx.R3 = 0x0u;
            ctx.R2 = Loads.Word(ctx.R0 + 0x8u);
            ctx.R1 = Loads.Word(ctx.R0 + 0xCu);
            uint fn_0200436C_lhs0 = ctx.R2;
            uint fn_0200436C_rhs0 = 0x1u;
            uint fn_0200436C_res0 = fn_0200436C_lhs0 + fn_0200436C_rhs0;
            ctx.C = fn_0200436C_res0 < fn_0200436C_lhs0;
            ctx.R2 = fn_0200436C_res0;
            // Adds the carry from the low-word increment into the high word, since R3 is 0 here.
            // Example: low 0xFFFFFFFF becomes 0 with C set, so high 0x00000002 becomes 0x00000003.
            ctx.R1 = ctx.R1 + ctx.R3 + (ctx.C ? 1u : 0u);
            Memory.Write32(ctx.R0 + 0x8u, ctx.R2);
            Memory.Write32(ctx.R0 + 0xCu, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 0x4u);
            uint fn_0200436C_lhs1 = ctx.R1;
            uint fn_0200436C_rhs1 = 0x0u;
            uint fn_0200436C_res1 = fn_0200436C_lhs1 - fn_0200436C_rhs1;
            ctx.Z = fn_0200436C_res1 == 0;
            ctx.C = fn_0200436C_lhs1 >= fn_0200436C_rhs1;
            ctx.V = ((fn_0200436C_lhs1 ^ fn_0200436C_rhs1) & (fn_0200436C_lhs1 ^ fn_0200436C_res1)) >> 31 != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004390u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004380u, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020043A0u);
                ctx.R2 = 0x04000102u;
                // Performs the same write sequence as FUN_0200431C: 0 to 0x04000102, 0 to
                // 0x04000100, then 0xC1 to 0x04000102.
                Memory.Write16(ctx.R2, (ushort)ctx.R3);
                uint fn_0200436C_lhs2 = ctx.R2;
                uint fn_0200436C_rhs2 = 0x2u;
                uint fn_0200436C_res2 = fn_0200436C_lhs2 - fn_0200436C_rhs2;
                ctx.C = fn_0200436C_lhs2 >= fn_0200436C_rhs2;
                ctx.V = ((fn_0200436C_lhs2 ^ fn_0200436C_rhs2) & (fn_0200436C_lhs2 ^ fn_0200436C_res2)) >> 31 != 0;
                ctx.R1 = fn_0200436C_res2;
                Memory.Write16(ctx.R1, (ushort)ctx.R3);
                ctx.R1 = 0xC1u;
                Memory.Write16(ctx.R2, (ushort)ctx.R1);
                // After this clear, later calls only add to the counter until something sets +4
                // nonzero again.
                Memory.Write32(ctx.R0 + 0x4u, ctx.R3);
            }
            }
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02004380u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020043A4u);
                ctx.R1 = 0x0200436Du;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020043A8u);
                ctx.R3 = 0x02002BD1u;
                ctx.R0 = 0x0u;
                uint fn_0200436C_cond0 = 0x0u;
                ctx.N = (int)fn_0200436C_cond0 < 0;
                ctx.Z = fn_0200436C_cond0 == 0;
                ctx.R2 = fn_0200436C_cond0;
                // The target is the constant 0x02002BD1, so this is a tail call rather than a
                // return. R14 is left untouched, so the jumped-to code returns to this routine's
                // caller.
                uint target4 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target4, (target4 & 1u) != 0);
                if ((target4 & ~1u) != returnTarget) {
                    if ((target4 & ~1u) == 0x02004390u) continue;
                    // The range 0x0200436E to 0x020043AB is this routine's own body.
                    if (((target4 & ~1u) - 0x0200436Eu) < 0x3Eu) throw Recomp.JumpError("FUN_0200436C", 0x02004398u, target4);
                    uint target5 = ctx.R14;
                    Recomp.IndirectJump(ctx, target4);
                    Recomp.TailJump(ctx, target5, returnTarget);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 255);
        }
        /// <summary>
        /// Returns in R0:R1 the counter from 0x02113DC4+8, cut to 48 bits and shifted left 16, ORed
        /// with a halfword sampled from 0x04000100. The sampling happens between calls to
        /// FUN_02004984 and FUN_02004998, which are entered with the ARM-state jump flag while the
        /// link value keeps the Thumb bit.
        /// </summary>
        public static void FUN_020043AC(RecompContext ctx) {
            Recomp.NoteEntry(0x020043ACu);
            uint returnTarget = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020043B4u)) goto label_020043B4;
                if (Recomp.TakePendingResume(0x020043F2u)) goto label_020043F2;
                if (Recomp.TakePendingResume(0x020043F6u)) goto label_020043F6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020043A0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020043ACu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020043ACu);
            uint fn_020043AC_sp = ctx.R13;
            uint fn_020043AC_baseAddress = fn_020043AC_sp - 0xC;
            Memory.Write32(fn_020043AC_baseAddress, ctx.R4);
            Memory.Write32(fn_020043AC_baseAddress + 0x4u, ctx.R5);
            Memory.Write32(fn_020043AC_baseAddress + 0x8u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020043AC_baseAddress, 3, true);
            ctx.R13 = fn_020043AC_sp - 0xC;
            // Reserves 12 bytes of locals: [SP] holds the sampled halfword, [SP+4] the counter's
            // low word and [SP+8] its high word masked to 16 bits.
            ctx.R13 = ctx.R13 - 0xC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            ctx.R14 = 0x020043B5u;
            Recomp.PushActiveCall(0x020043B4u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020043B4u)) return;
            label_020043B4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020043A0u, 6, true) + CPUTiming.FetchCycles(0x020043C0u, 14, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004414u);
            ctx.R1 = 0x04000100u;
            ctx.R3 = ctx.R13;
            ctx.R1 = Loads.Halfword(ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004418u);
            ctx.R2 = 0xFFFFu;
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200441Cu);
            ctx.R1 = 0x02113DC4u;
            ctx.R4 = Loads.Word(ctx.R1 + 0x8u);
            ctx.R5 = Loads.Word(ctx.R1 + 0xCu);
            ctx.R1 = 0x0u;
            // Keeps only the low 16 bits of the high word, so the counter contributes 48 bits.
            // ANDing the low word with R1 = ~0 leaves it unchanged, and adding 0 leaves C clear.
            ctx.R5 = ctx.R5 & ctx.R2;
            ctx.R1 = ~ctx.R1;
            uint fn_020043AC_lhs0 = ctx.R4;
            uint fn_020043AC_rhs0 = 0x0u;
            uint fn_020043AC_res0 = fn_020043AC_lhs0 + fn_020043AC_rhs0;
            ctx.C = fn_020043AC_res0 < fn_020043AC_lhs0;
            ctx.V = ((fn_020043AC_lhs0 ^ fn_020043AC_res0) & (fn_020043AC_rhs0 ^ fn_020043AC_res0)) >> 31 != 0;
            ctx.R2 = fn_020043AC_res0;
            ctx.R2 = ctx.R2 & ctx.R1;
            Memory.Write32(ctx.R13 + 0x4u, ctx.R2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02004420u);
            ctx.R1 = 0x04000214u;
            Memory.Write32(ctx.R13 + 0x8u, ctx.R5);
            // Tests bit 3 of the word at 0x04000214. When that bit is clear, the counter copy is
            // used as read.
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = 0x8u;
            uint fn_020043AC_cond0 = ctx.R2 & ctx.R1;
            ctx.N = (int)fn_020043AC_cond0 < 0;
            ctx.Z = fn_020043AC_cond0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020043F2u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020043C0u, 2, true) + CPUTiming.FetchCycles(0x020043E0u, 2, true);
                ctx.R2 = Loads.Halfword(ctx.R3);
                // R1 = 8 << 12 = 0x8000, so this tests bit 15 of the stored sample. The copy is
                // incremented only when bit 3 at 0x04000214 is set and bit 15 of the sample is
                // clear.
                uint fn_020043AC_imm0 = ctx.R1 << 12;
                ctx.C = (ctx.R1 & 0x100000u) != 0;
                ctx.R1 = fn_020043AC_imm0;
                uint fn_020043AC_lhs1 = ctx.R1;
                uint fn_020043AC_rhs1 = ctx.R2;
                uint fn_020043AC_res1 = fn_020043AC_lhs1 & fn_020043AC_rhs1;
                ctx.N = (int)fn_020043AC_res1 < 0;
                ctx.Z = fn_020043AC_res1 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020043F2u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020043E0u, 7, true);
                    ctx.R2 = Loads.Word(ctx.R13 + 0x4u);
                    ctx.R1 = 0x0u;
                    ctx.R3 = Loads.Word(ctx.R13 + 0x8u);
                    uint fn_020043AC_lhs2 = ctx.R2;
                    uint fn_020043AC_rhs2 = 0x1u;
                    // Performs a 64-bit add of 1 to the local copy, carrying into the high word;
                    // the counter at 0x02113DC4 itself is not changed. Example: low 0xFFFFFFFF
                    // with high 0x0005 becomes low 0 with high 0x0006.
                    uint fn_020043AC_res2 = fn_020043AC_lhs2 + fn_020043AC_rhs2;
                    ctx.C = fn_020043AC_res2 < fn_020043AC_lhs2;
                    ctx.R2 = fn_020043AC_res2;
                    uint fn_020043AC_lhs3 = ctx.R3;
                    uint fn_020043AC_rhs3 = ctx.R1;
                    uint fn_020043AC_carry3 = ctx.C ? 1u : 0u;
                    uint fn_020043AC_res3 = fn_020043AC_lhs3 + fn_020043AC_rhs3 + fn_020043AC_carry3;
                    ctx.N = (int)fn_020043AC_res3 < 0;
                    ctx.Z = fn_020043AC_res3 == 0;
                    ctx.C = (ulong)fn_020043AC_lhs3 + fn_020043AC_rhs3 + fn_020043AC_carry3 > 0xFFFFFFFFul;
                    ctx.V = ((fn_020043AC_lhs3 ^ fn_020043AC_res3) & (fn_020043AC_rhs3 ^ fn_020043AC_res3)) >> 31 != 0;
                    ctx.R3 = fn_020043AC_res3;
                    Memory.Write32(ctx.R13 + 0x4u, ctx.R2);
                    Memory.Write32(ctx.R13 + 0x8u, ctx.R3);
                }
            }
            // Reached from both bit tests and from a resume at 0x020043F2. FUN_02004998 is called
            // only after the local copy is final.
            label_020043F2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020043E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020043F7u;
            Recomp.PushActiveCall(0x020043F6u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020043F6u)) return;
            label_020043F6:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020043E0u, 5, true) + CPUTiming.FetchCycles(0x02004400u, 9, true);
            ctx.R2 = Loads.Word(ctx.R13 + 0x4u);
            ctx.R3 = Loads.Word(ctx.R13 + 0x8u);
            // Forms R1:R0 = (counter << 16) | sample. Example: low 0x00012345, high 0x0000ABCD and
            // sample 0x8001 give R1 = 0xABCD0001 and R0 = 0x23458001.
            ctx.R0 = ctx.R2 >> 16;
            ctx.R1 = ctx.R3 << 16;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R13;
            ctx.R3 = ctx.R2 << 16;
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R0 = (uint)((int)ctx.R2 >> 31);
            ctx.R1 = ctx.R1 | ctx.R0;
            uint fn_020043AC_lhs4 = ctx.R3;
            uint fn_020043AC_rhs4 = 0x0u;
            uint fn_020043AC_res4 = fn_020043AC_lhs4 + fn_020043AC_rhs4;
            ctx.C = fn_020043AC_res4 < fn_020043AC_lhs4;
            ctx.V = ((fn_020043AC_lhs4 ^ fn_020043AC_res4) & (fn_020043AC_rhs4 ^ fn_020043AC_res4)) >> 31 != 0;
            ctx.R0 = fn_020043AC_res4;
            // The final ORR also sets N and Z from the low result word.
            uint fn_020043AC_cond1 = ctx.R0 | ctx.R2;
            ctx.N = (int)fn_020043AC_cond1 < 0;
            ctx.Z = fn_020043AC_cond1 == 0;
            ctx.R0 = fn_020043AC_cond1;
            // Drops the 12 bytes of locals before popping R4, R5 and LR, matching the two SP
            // decrements at entry.
            ctx.R13 = ctx.R13 + 0xCu;
            uint fn_020043AC_sp0 = ctx.R13;
            uint fn_020043AC_seqBaseAddress0 = fn_020043AC_sp0;
            ctx.R4 = Memory.Read32(fn_020043AC_seqBaseAddress0);
            ctx.R5 = Memory.Read32(fn_020043AC_seqBaseAddress0 + 0x4u);
            uint fn_020043AC_lr0 = Memory.Read32(fn_020043AC_seqBaseAddress0 + 0x8u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020043AC_seqBaseAddress0, 3, false);
            ctx.R13 = fn_020043AC_sp0 + 0xC;
            Scheduler.Cycles += CPUTiming.JumpCycles(fn_020043AC_lr0, (fn_020043AC_lr0 & 1u) != 0);
            if ((fn_020043AC_lr0 & ~1u) != returnTarget) {
                if ((fn_020043AC_lr0 & ~1u) == 0x020043F2u) goto label_020043F2;
                // The range 0x020043AE to 0x02004423 is this routine's own body, so a popped
                // address inside it throws.
                if (((fn_020043AC_lr0 & ~1u) - 0x020043AEu) < 0x76u) throw Recomp.JumpError("FUN_020043AC", 0x02004410u, fn_020043AC_lr0);
                uint target6 = ctx.R14;
                Recomp.IndirectJump(ctx, fn_020043AC_lr0);
                Recomp.TailJump(ctx, target6, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((fn_020043AC_lr0 & 0x1u) << 5), 255);
        }
        /// <summary>
        /// Returns in R0 the halfword read from 0x04000100, the same register FUN_020043AC samples,
        /// without combining it with the counter.
        /// </summary>
        public static void FUN_02004424(RecompContext ctx) {
            Recomp.NoteEntry(0x02004424u);
            uint returnTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02004420u, 3, true);
            Recomp.NoteBlock(ctx, 0x02004424u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02004424u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200442Cu);
            ctx.R0 = 0x04000100u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint target10 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target10, (target10 & 1u) != 0);
            if ((target10 & ~1u) != returnTarget) {
                // The range 0x02004426 to 0x0200442F is this routine's own body.
                if (((target10 & ~1u) - 0x02004426u) < 0xAu) throw Recomp.JumpError("FUN_02004424", 0x02004428u, target10);
                uint target11 = ctx.R14;
                Recomp.IndirectJump(ctx, target10);
                Recomp.TailJump(ctx, target11, returnTarget);
            }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 255);
        }
    }
}
