/*
 * Combines eight consecutive words of a source table into a destination table, using R1 to choose
 * how. R0's word at offset 8 gives the source base R2, and the source's word at offset 4 gives the
 * destination base R4. Source word i, at offset 60 + 4*i, is merged into destination word i at
 * offset 320 + 4*i. A nonzero R1 clears the source bits from each destination word; zero ORs them
 * in. R4–R6 and LR are saved and restored, and each loop head notes a block and runs due events on
 * every pass.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9
{
    
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inferred address range: 0x020337C0 – 0x02033804
            /// </summary>
            public static void FUN_020337C0(RecompContext ctx)
            {
                NoteEntry(33765312);
                uint saved_cpsr = ctx.R14 & ~1u;
                // Resumes land on either loop head or on the OR path's setup, skipping the
                // prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume((uint)33765328)) goto L_020337D4;
                    if (Recomp.TakePendingResume((uint)33765352)) goto L_020337BC;
                    if (Recomp.TakePendingResume((uint)33765358)) goto L_020337CA;
                }
                Scheduler.Cycles += FetchCycles((uint)33765312, 5, true);
                Recomp.NoteBlock(ctx, (uint)33765312);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)33765312);
                var var0000 = ctx.R13;
                var var0001 = var0000 - 16;
                Memory.Write32(var0001 + 0, ctx.R4);
                Memory.Write32(var0001 + 4, ctx.R5);
                Memory.Write32(var0001 + 8, ctx.R6);
                Memory.Write32(var0001 + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(var0001, 4, true);
                ctx.R13 = var0000 - 16;
                ctx.R2 = Loads.Word((ctx.R0 + 8));
                var var0002 = ctx.R1;
                // Z is taken from R1 before R4 is loaded; the load sets no flags, so the branch
                // still tests R1, and R1 = 0 goes to the OR path at L_020337BC.
                ctx.Z = var0002 == 0;
                ctx.R4 = Loads.Word((ctx.R2 + 4));
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles((uint)33765352, true);
                    goto L_020337BC;
                }
                Scheduler.Cycles += FetchCycles((uint)33765312, 3, true);
                // 5 << 6 = 320 is the destination offset; R3 is the word index, starting at 0.
                ctx.R5 = 5;
                ctx.R3 = 0;
                ctx.R5 = ctx.R5 << 6;
            L_020337D4:;
                Scheduler.Cycles += FetchCycles((uint)33765312, 8, true) + FetchCycles((uint)33765344, 3, true);
                Recomp.NoteBlock(ctx, (uint)33765328);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)33765328);
                // Each pass ANDs destination word R4 + 4*i + 320 with the inverse of source word
                // R2 + 4*i + 60; for example, destination 0b1111 and source 0b0101 leave 0b1010.
                ctx.R6 = ctx.R3 << 2;
                ctx.R1 = ctx.R4 + ctx.R6;
                ctx.R6 = ctx.R2 + ctx.R6;
                ctx.R6 = Loads.Word((ctx.R6 + 60));
                ctx.R0 = Loads.Word((ctx.R1 + ctx.R5));
                ctx.R6 = ~ctx.R6;
                ctx.R0 = ctx.R0 & ctx.R6;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
                var var0003 = ctx.R3;
                var var0004 = 8u;
                var var0005 = var0003 - var0004;
                ctx.N = (int)(var0005) < 0;
                ctx.Z = var0005 == 0;
                ctx.C = var0003 >= var0004;
                ctx.V = (int)((var0003 ^ var0004) & (var0003 ^ var0005)) < 0;
                // The loop repeats while the incremented index is signed-less-than 8 (N != V), so
                // indices 0 through 7 are handled, eight words in all.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles((uint)33765328, true);
                    goto L_020337D4;
                }
                Scheduler.Cycles += 1 + FetchCycles((uint)33765344, 1, true);
                // Pops R4–R6 and the return address. A match with the entry R14 sets CPSR bit 5
                // from R14's bit 0. A label of this method jumps there, another address in its
                // range throws JumpError, and anything else goes through IndirectJump and
                // TailJump.
                var var0006 = ctx.R13;
                var var0007 = var0006;
                ctx.R4 = Memory.Read32(var0007);
                ctx.R5 = Memory.Read32(var0007 + 4);
                ctx.R6 = Memory.Read32(var0007 + 8);
                var var0008 = Memory.Read32(var0007 + 12);
                Scheduler.Cycles -= SequentialSaving(var0007, 4, false);
                ctx.R13 = var0006 + 16;
                var var0009 = var0008;
                Scheduler.Cycles += JumpCycles(var0009, (int)(var0009 & 1) != 0);
                if ((var0009 & ~1) != saved_cpsr) {
                    switch (var0009 & ~1) {
                        case 33765328: goto L_020337D4;
                        case 33765352: goto L_020337BC;
                        case 33765358: goto L_020337CA;
                    }
                    if ((var0009 & ~1) >= 33765314 && (var0009 & ~1) < 33765380) throw JumpError("FUN_020337C0", (uint)33765350, var0009);
                    var var0010 = ctx.R14;
                    Recomp.IndirectJump(ctx, var0009);
                    Recomp.TailJump(ctx, var0010, saved_cpsr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 0xFF);
                // This return keeps the clearing path from running on into the OR path below.
                return;
            L_020337BC:;
                Scheduler.Cycles += FetchCycles((uint)33765344, 3, true);
                // On the OR path, R3 = 320 is the destination offset and R1 becomes the word
                // index, starting at 0.
                ctx.R3 = 5;
                ctx.R1 = 0;
                ctx.R3 = ctx.R3 << 6;
            L_020337CA:;
                Scheduler.Cycles += FetchCycles((uint)33765344, 9, true) + FetchCycles((uint)33765376, 1, true);
                Recomp.NoteBlock(ctx, (uint)33765358);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)33765358);
                // Each pass ORs source word R2 + 4*i + 60 into destination word R4 + 4*i + 320;
                // for example, 0b1000 | 0b0011 = 0b1011. It runs eight passes, for indices 0 to 7.
                ctx.R5 = ctx.R1 << 2;
                ctx.R0 = ctx.R4 + ctx.R5;
                ctx.R5 = ctx.R2 + ctx.R5;
                ctx.R6 = Loads.Word((ctx.R0 + ctx.R3));
                ctx.R5 = Loads.Word((ctx.R5 + 60));
                ctx.R1 = ctx.R1 + 1;
                ctx.R5 = ctx.R5 | ctx.R6;
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R5);
                var var0011 = ctx.R1;
                var var0012 = 8u;
                var var0013 = var0011 - var0012;
                ctx.N = (int)(var0013) < 0;
                ctx.Z = var0013 == 0;
                ctx.C = var0011 >= var0012;
                ctx.V = (int)((var0011 ^ var0012) & (var0011 ^ var0013)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += JumpCycles((uint)33765358, true);
                    goto L_020337CA;
                } else {
                // The pop and return dispatch match the clearing path's; on a match with the entry
                // R14 control reaches L_02033804, which sets CPSR bit 5 from R14's bit 0.
                Scheduler.Cycles += 1 + FetchCycles((uint)33765376, 1, true);
                var var0014 = ctx.R13;
                var var0015 = var0014;
                ctx.R4 = Memory.Read32(var0015);
                ctx.R5 = Memory.Read32(var0015 + 4);
                ctx.R6 = Memory.Read32(var0015 + 8);
                var var0016 = Memory.Read32(var0015 + 12);
                Scheduler.Cycles -= SequentialSaving(var0015, 4, false);
                ctx.R13 = var0014 + 16;
                var var0017 = var0016;
                Scheduler.Cycles += JumpCycles(var0017, (int)(var0017 & 1) != 0);
                if ((var0017 & ~1) == saved_cpsr) goto L_02033804;
                switch (var0017 & ~1) {
                    case 33765328: goto L_020337D4;
                    case 33765352: goto L_020337BC;
                    case 33765358: goto L_020337CA;
                }
                if ((var0017 & ~1) >= 33765314 && (var0017 & ~1) < 33765380) throw JumpError("FUN_020337C0", (uint)33765378, var0017);
                var var0018 = ctx.R14;
                Recomp.IndirectJump(ctx, var0017);
                Recomp.TailJump(ctx, var0018, saved_cpsr);
                }
            L_02033804:;
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
