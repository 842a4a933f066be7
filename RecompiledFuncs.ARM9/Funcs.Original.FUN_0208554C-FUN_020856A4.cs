/*
 * Runs three guest CPU routines against a RecompContext. Registers and condition flags live on
 * ctx, memory goes through the Read/Write helpers, and each block adds its estimated cost to
 * Scheduler.Cycles and handles due events before it runs. FUN_0208554C stores a linear value
 * derived from R1 at the address in R0. FUN_02085560 saves R3-R5 and the link on the guest stack,
 * then tests bits of two halfwords at fixed addresses; for each set bit it edits fields of the
 * structure passed in R0 or calls another routine with it. FUN_020856A4 swaps R0 and R1, doubles
 * R2 and jumps to a fixed address. Each routine ends by comparing its jump target with the link
 * value captured at entry: a match is a plain return, a target inside the routine's own range
 * throws, and anything else goes to Recomp.IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Writes 35265420 + R1 * 598 as a word to the address in R0, sets N, Z, C and V as an
            /// ADDS would, and returns through R14.
            /// </summary>
            public static void FUN_0208554C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x208554Cu);
                // Entry link value with the low bit stripped; the exit code compares the final
                // target with it to choose between a plain return and a redirected jump.
                var
                    r14 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085540u, 6, true);
                Recomp.NoteBlock(ctx, 0x208554Cu);
                // Events whose time has come are handled before the block's instructions run.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x208554Cu);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2085558u);
                ctx.R2 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208555Cu);
                ctx.R3 = 35265420;
                // R2 = R1 * 598 in unsigned 32-bit arithmetic, wrapping on overflow; for example,
                // R1 = 3 gives 1794.
                var
                    tmp = ctx.R1 * ctx.R2;
                ctx.R2 = tmp;
                tmp = ctx.R3;
                var
                    tmp2 = ctx.R2;
                // The sum is 35265420 + R1 * 598; for R1 = 3 that is 35267214, which is then
                // stored as a word at the address in R0.
                var
                    tmp3 = tmp + tmp2;
                // The flags follow ADDS rules: C is set when the unsigned sum wraps below an
                // operand, and V is set when both operands share a sign that the sum lacks.
                ctx.N = (int)tmp3 < 0;
                ctx.Z = tmp3 == 0u;
                ctx.C = tmp3 < tmp;
                ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
                ctx.R1 = tmp3;
                Write32(ctx.R0, ctx.R1);
                var
                    r14_1 = ctx.R14;
                // Bit 0 of the target tells JumpCycles which instruction state to charge for.
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A target equal to the entry link skips straight to the CPSR update.
                if ((r14_1 & ~1u) != r14)
                {
                    // This unsigned test covers 0x208554E up to 0x208555F, so a target inside this
                    // routine's body throws; a target below the start wraps to a huge value and
                    // passes. For example, 0x2085556 - 0x208554E = 8 < 0x12, which throws.
                    if ((r14_1 & ~1u) - 0x208554Eu < 0x12u)
                        throw Recomp.JumpError("FUN_0208554C", 0x2085556u, r14_1);
                    // The link value is read before IndirectJump so that TailJump receives it
                    // together with the entry return address.
                    var
                        tmp_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, tmp_1, r14);
                }

                // CPSR bit 5 (the ARM Thumb state bit) is rewritten from bit 0 of R14, so an odd
                // return address resumes in Thumb state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// Takes a structure base in R0 and acts on each set bit of two halfwords at fixed
            /// addresses. The actions adjust halfwords at offsets 966 and 24 of the structure, or
            /// call FUN_0204395C, FUN_0204399C or FUN_0205A93C with the structure in R0. Each test
            /// runs in a fixed order, and none of them depends on another except through the shared
            /// field at offset 24.
            /// </summary>
            public static void FUN_02085560(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2085560u);
                var
                    r14 = ctx.R14 & ~1u;
                // When a resume is pending, each label address is offered to TakePendingResume in
                // turn, and the first one accepted jumps straight to its label, skipping the
                // prologue; if none is accepted, execution starts at the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x208558Au))
                        goto L_208558A;
                    if (Recomp.TakePendingResume(0x20855ACu))
                        goto L_20855AC;
                    if (Recomp.TakePendingResume(0x20855BEu))
                        goto L_20855BE;
                    if (Recomp.TakePendingResume(0x20855D4u))
                        goto L_20855D4;
                    if (Recomp.TakePendingResume(0x20855E8u))
                        goto L_20855E8;
                    if (Recomp.TakePendingResume(0x2085600u))
                        goto L_2085600;
                    if (Recomp.TakePendingResume(0x2085616u))
                        goto L_2085616;
                    if (Recomp.TakePendingResume(0x208562Cu))
                        goto L_208562C;
                    if (Recomp.TakePendingResume(0x208564Au))
                        goto L_208564A;
                    if (Recomp.TakePendingResume(0x208564Cu))
                        goto L_208564C;
                    if (Recomp.TakePendingResume(0x2085660u))
                        goto L_2085660;
                    if (Recomp.TakePendingResume(0x208567Eu))
                        goto L_208567E;
                    if (Recomp.TakePendingResume(0x2085680u))
                        goto L_2085680;
                    if (Recomp.TakePendingResume(0x2085696u))
                        goto L_2085696;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085560u, 9, true);
                Recomp.NoteBlock(ctx, 0x2085560u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2085560u);
                // Pushes R3, R4, R5 and R14 in ascending order below SP: R3 lands at SP-16 and the
                // link at SP-4. The epilogue reads them back from the same slots.
                var
                    tmp = ctx.R13;
                var
                    tmp2 = tmp - 16;
                Write32(tmp2, ctx.R3);
                Write32(tmp2 + 4u, ctx.R4);
                Write32(tmp2 + 8u, ctx.R5);
                Write32(tmp2 + 12u, ctx.R14);
                // CPUTiming.SequentialSaving for the four consecutive stores is taken off the
                // cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2, 4, true);
                // SP is lowered only after all four stores are done.
                ctx.R13 = tmp - 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2085698u);
                // R4 keeps this address for the halfword reads in the first six tests.
                ctx.R4 = 34771356;
                // R5 = R0 through an add of zero, so V is always cleared. R5 is the structure base
                // for every field offset below.
                var
                    tmp2_10 = ctx.R0;
                var
                    tmp3_10 = 0u;
                var
                    tmp4_10 = tmp2_10 + tmp3_10;
                ctx.V = (int)((tmp2_10 ^ tmp4_10) & (tmp3_10 ^ tmp4_10)) < 0;
                ctx.R5 = tmp4_10;
                // Each test ANDs the halfword with one mask, keeps the low 16 bits with <<16 then
                // >>16, and lets Z alone decide: zero skips the block.
                ctx.R1 = Halfword(ctx.R4);
                ctx.R0 = 32u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_10 = ctx.R0 >> 16;
                ctx.Z = tmp6_10 == 0u;
                ctx.R0 = tmp6_10;
                // A skipped block charges only the branch cost, while a taken block charges the
                // fetch cost of its own instructions.
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208558Au, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085560u, 7, true) + CPUTiming.FetchCycles(0x2085580u, 5, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208569Cu);
                    ctx.R1 = 966;
                    ctx.R0 = 255;
                    // Reads the halfword at R5 + 966.
                    ctx.R2 = Halfword(ctx.R5 + ctx.R1);
                    ctx.R0 = ctx.R0 << 8;
                    var
                        tmp13_5 = ctx.R2;
                    var
                        tmp14_5 = ctx.R0;
                    // Adding 0xFF00 (255 << 8) and storing 16 bits lowers the upper byte by one.
                    // For example, 0x0300 + 0xFF00 = 0x10200, stored as 0x0200; at 0x00xx the
                    // value wraps to 0xFFxx.
                    var
                        tmp15_5 = tmp13_5 + tmp14_5;
                    ctx.V = (int)((tmp13_5 ^ tmp15_5) & (tmp14_5 ^ tmp15_5)) < 0;
                    ctx.R0 = tmp15_5;
                    Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                    ctx.R1 = Halfword(ctx.R5 + 24u);
                    ctx.R0 = 1;
                    // Clearing bit 0 and then ORing 1 leaves bit 0 of the halfword at R5 + 24 set,
                    // with its other bits unchanged.
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = 1;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Write16(ctx.R5 + 24u, (ushort)ctx.R0);
                }

                L_208558A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085580u, 6, true);
                ctx.R0 = Halfword(ctx.R4);
                // R1 keeps the mask 16 on into the block below.
                ctx.R1 = 16u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_16 = ctx.R0 >> 16;
                ctx.Z = tmp6_16 == 0u;
                ctx.R0 = tmp6_16;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20855ACu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085580u, 5, true) + CPUTiming.FetchCycles(0x20855A0u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x208569Cu);
                    ctx.R0 = 966;
                    // R1 still holds the mask 16, so this gives 256 and the halfword at R5 + 966
                    // gains 0x100. When bit 0x20 was also set, the two adjustments cancel.
                    ctx.R1 = ctx.R1 + 240;
                    ctx.R2 = Halfword(ctx.R5 + ctx.R0);
                    var
                        tmp13_11 = ctx.R2;
                    var
                        tmp14_11 = ctx.R1;
                    var
                        tmp15_11 = tmp13_11 + tmp14_11;
                    ctx.V = (int)((tmp13_11 ^ tmp15_11) & (tmp14_11 ^ tmp15_11)) < 0;
                    ctx.R1 = tmp15_11;
                    Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                    ctx.R1 = Halfword(ctx.R5 + 24u);
                    ctx.R0 = 1;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = 1;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Write16(ctx.R5 + 24u, (ushort)ctx.R0);
                }

                L_20855AC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20855A0u, 4, true);
                // Isolates bit 0 of R5 + 24 with <<31 then >>31. The bit may come from either
                // block above or from the field's earlier value.
                ctx.R0 = Halfword(ctx.R5 + 24u);
                ctx.R0 = ctx.R0 << 31;
                var
                    tmp6_20 = ctx.R0 >> 31;
                ctx.Z = tmp6_20 == 0u;
                ctx.R0 = tmp6_20;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20855BEu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20855A0u, 5, true);
                    ctx.R0 = 24u;
                    // The signed read does not matter, because the store keeps only the low 16
                    // bits; ANDing with ~6 clears bits 1 and 2.
                    ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
                    ctx.R0 = 6;
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    Write16(ctx.R5 + 24u, (ushort)ctx.R1);
                }

                L_20855BE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20855A0u, 1, true) + CPUTiming.FetchCycles(0x20855C0u, 5, true);
                ctx.R1 = Halfword(ctx.R4);
                ctx.R0 = 64u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_28 = ctx.R0 >> 16;
                ctx.Z = tmp6_28 == 0u;
                ctx.R0 = tmp6_28;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20855D4u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20855C0u, 5, true);
                    // Sets R0 = R5 with C and V cleared, and R1 = ~255 = 0xFFFFFF00 with N set and
                    // Z clear.
                    ctx.R1 = 255;
                    var
                        tmp2_32 = ctx.R5;
                    var
                        tmp3_32 = 0u;
                    var
                        tmp4_32 = tmp2_32 + tmp3_32;
                    ctx.C = tmp4_32 < tmp2_32;
                    ctx.V = (int)((tmp2_32 ^ tmp4_32) & (tmp3_32 ^ tmp4_32)) < 0;
                    ctx.R0 = tmp4_32;
                    var
                        tmp5_32 = ~ctx.R1;
                    ctx.N = (int)tmp5_32 < 0;
                    ctx.Z = tmp5_32 == 0u;
                    ctx.R1 = tmp5_32;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x204395Cu, true);
                    // The link 34100693 is 0x20855D5, the resume address 0x20855D4 with bit 0 set.
                    ctx.R14 = 34100693;
                    // The call is bracketed by Push/PopActiveCall with its resume address. If an
                    // unwind is in progress and TryResumeAt rejects this address, the routine
                    // returns at once without running its epilogue, so the saved registers and the
                    // SP adjustment are not undone here.
                    Recomp.PushActiveCall(0x20855D4u);
                    FUN_0204395C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20855D4u))
                        return;
                }

                L_20855D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20855C0u, 6, true);
                ctx.R0 = Halfword(ctx.R4);
                ctx.R1 = 128u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_39 = ctx.R0 >> 16;
                ctx.Z = tmp6_39 == 0u;
                ctx.R0 = tmp6_39;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20855E8u, true);
                else
                {
                    // R1 still holds 128 from the mask, so the second argument becomes 256, with
                    // flags set as ADDS.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20855E0u, 4, true);
                    ctx.R0 = ctx.R5;
                    var
                        tmp2_43 = ctx.R1;
                    var
                        tmp3_43 = 128u;
                    var
                        tmp4_43 = tmp2_43 + tmp3_43;
                    ctx.N = (int)tmp4_43 < 0;
                    ctx.Z = tmp4_43 == 0u;
                    ctx.C = tmp4_43 < tmp2_43;
                    ctx.V = (int)((tmp2_43 ^ tmp4_43) & (tmp3_43 ^ tmp4_43)) < 0;
                    ctx.R1 = tmp4_43;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x204395Cu, true);
                    // The link 34100713 is 0x20855E9, the resume address with bit 0 set.
                    ctx.R14 = 34100713;
                    Recomp.PushActiveCall(0x20855E8u);
                    FUN_0204395C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20855E8u))
                        return;
                }

                L_20855E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20855E0u, 7, true);
                ctx.R1 = Halfword(ctx.R4);
                ctx.R0 = 2u;
                // The mask is 2 << 10 = 0x800.
                ctx.R0 = ctx.R0 << 10;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_47 = ctx.R0 >> 16;
                ctx.Z = tmp6_47 == 0u;
                ctx.R0 = tmp6_47;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2085600u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20855E0u, 5, true);
                    // The second argument is ~63 = 0xFFFFFFC0.
                    ctx.R1 = 63;
                    var
                        tmp2_51 = ctx.R5;
                    var
                        tmp3_51 = 0u;
                    var
                        tmp4_51 = tmp2_51 + tmp3_51;
                    ctx.C = tmp4_51 < tmp2_51;
                    ctx.V = (int)((tmp2_51 ^ tmp4_51) & (tmp3_51 ^ tmp4_51)) < 0;
                    ctx.R0 = tmp4_51;
                    var
                        tmp5_51 = ~ctx.R1;
                    ctx.N = (int)tmp5_51 < 0;
                    ctx.Z = tmp5_51 == 0u;
                    ctx.R1 = tmp5_51;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x204399Cu, true);
                    // The link 34100737 is 0x2085601.
                    ctx.R14 = 34100737;
                    Recomp.PushActiveCall(0x2085600u);
                    FUN_0204399C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2085600u))
                        return;
                }

                L_2085600:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085600u, 7, true);
                ctx.R1 = Halfword(ctx.R4);
                ctx.R0 = 1u;
                // The mask is 1 << 10 = 0x400.
                ctx.R0 = ctx.R0 << 10;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_55 = ctx.R0 >> 16;
                ctx.Z = tmp6_55 == 0u;
                ctx.R0 = tmp6_55;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2085616u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085600u, 4, true);
                    var
                        tmp2_59 = ctx.R5;
                    var
                        tmp3_59 = 0u;
                    var
                        tmp4_59 = tmp2_59 + tmp3_59;
                    ctx.C = tmp4_59 < tmp2_59;
                    ctx.V = (int)((tmp2_59 ^ tmp4_59) & (tmp3_59 ^ tmp4_59)) < 0;
                    ctx.R0 = tmp4_59;
                    // The second argument is 64, with N and Z cleared.
                    var
                        tmp5_59 = 64u;
                    ctx.N = (int)tmp5_59 < 0;
                    ctx.Z = tmp5_59 == 0u;
                    ctx.R1 = tmp5_59;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x204399Cu, true);
                    // The link 34100759 is 0x2085617.
                    ctx.R14 = 34100759;
                    Recomp.PushActiveCall(0x2085616u);
                    FUN_0204399C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2085616u))
                        return;
                }

                L_2085616:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085600u, 5, true) + CPUTiming.FetchCycles(0x2085620u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20856A0u);
                // The halfword at 34771354, two bytes below the one in R4, feeds the last three
                // tests with masks 8, 0x100 and 0x200. It is reloaded before each test.
                ctx.R0 = 34771354;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 8u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_64 = ctx.R0 >> 16;
                ctx.Z = tmp6_64 == 0u;
                ctx.R0 = tmp6_64;
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208562Cu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085620u, 4, true);
                    var
                        tmp2_68 = ctx.R5;
                    var
                        tmp3_68 = 0u;
                    var
                        tmp4_68 = tmp2_68 + tmp3_68;
                    ctx.C = tmp4_68 < tmp2_68;
                    ctx.V = (int)((tmp2_68 ^ tmp4_68) & (tmp3_68 ^ tmp4_68)) < 0;
                    ctx.R0 = tmp4_68;
                    // The second argument is 0.
                    ctx.R1 = 0u;
                    ctx.N = (int)ctx.R1 < 0;
                    ctx.Z = ctx.R1 == 0u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205A93Cu, true);
                    // The link 34100781 is 0x208562D.
                    ctx.R14 = 34100781;
                    Recomp.PushActiveCall(0x208562Cu);
                    FUN_0205A93C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x208562Cu))
                        return;
                }

                L_208562C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085620u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20856A0u);
                ctx.R0 = 34771354;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_70 = ctx.R0 >> 16;
                ctx.Z = tmp6_70 == 0u;
                ctx.R0 = tmp6_70;
                // With bit 0x100 clear, both the field test and the store are skipped.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2085660u, true);
                    goto L_2085660;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085620u, 2, true) + CPUTiming.FetchCycles(0x2085640u, 3, true);
                ctx.R0 = 24u;
                // Reads bits 2..1 of R5 + 24 as a signed two-bit value: <<29 moves bit 2 to bit
                // 31, and the arithmetic >>30 yields -2..1. Any nonzero result means the field has
                // a bit set.
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 << 29;
                var
                    tmp6_74 = (uint)((int)ctx.R0 >> 30);
                ctx.Z = tmp6_74 == 0u;
                ctx.R0 = tmp6_74;
                // A nonzero field leads to R2 = 0 at L_208564A, and a zero field sets R2 = 1 here.
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208564Au, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085640u, 2, true);
                    ctx.R2 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208564Cu, true);
                    goto L_208564C;
                }

                L_208564A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085640u, 1, true);
                ctx.R2 = 0u;
                L_208564C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085640u, 10, true);
                ctx.R0 = 24u;
                ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = 6;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                // Places the low two bits of R2 into bits 2..1. For R2 = 1: <<16 gives 0x10000,
                // >>16 gives 1, <<30 gives 0x40000000 and >>29 gives 2. So a zero field becomes 1
                // and any nonzero field becomes 0.
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R0 << 30;
                ctx.R0 = ctx.R0 >> 29;
                ctx.R0 = ctx.R0 | ctx.R1;
                Write16(ctx.R5 + 24u, (ushort)ctx.R0);
                L_2085660:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085660u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20856A0u);
                ctx.R0 = 34771354;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var
                    tmp6_76 = ctx.R0 >> 16;
                ctx.N = (int)tmp6_76 < 0;
                ctx.Z = tmp6_76 == 0u;
                // C takes bit 15, the last bit shifted out by >>16; N is always clear because the
                // result fits in 16 bits.
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = tmp6_76;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2085696u, true);
                    goto L_2085696;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085660u, 5, true);
                ctx.R0 = 24u;
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 << 29;
                var
                    tmp6_78 = (uint)((int)ctx.R0 >> 30);
                ctx.Z = tmp6_78 == 0u;
                ctx.R0 = tmp6_78;
                // Uses the same selection as above: R2 = 1 only when bits 2..1 are both zero.
                if (!ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x208567Eu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2085660u, 2, true);
                    ctx.R2 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2085680u, true);
                    goto L_2085680;
                }

                L_208567E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085660u, 1, true);
                ctx.R2 = 0u;
                L_2085680:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2085680u, 11, true);
                ctx.R0 = 24u;
                ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = 6;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                var
                    tmp2_80 = ctx.R2;
                var
                    tmp3_80 = 0u;
                // R0 = 0 - R2. For R2 = 1 this gives 0xFFFFFFFF, the sign-extended halfword stays
                // -1, <<30 gives 0xC0000000 and >>29 gives 6, so a zero field becomes 3. For R2 =
                // 0 the field is cleared.
                var
                    tmp4_80 = tmp3_80 - tmp2_80;
                ctx.V = (int)((tmp3_80 ^ tmp2_80) & (tmp3_80 ^ tmp4_80)) < 0;
                ctx.R0 = tmp4_80;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R0 << 30;
                var
                    tmp15_80 = ctx.R0 >> 29;
                // C takes bit 28, the last bit shifted out by >>29.
                ctx.C = (ctx.R0 & 268435456u) != 0u;
                ctx.R0 = tmp15_80;
                var
                    tmp16_80 = ctx.R0 | ctx.R1;
                ctx.N = (int)tmp16_80 < 0;
                ctx.Z = tmp16_80 == 0u;
                ctx.R0 = tmp16_80;
                Write16(ctx.R5 + 24u, (ushort)ctx.R0);
                L_2085696:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2085680u, 1, true);
                var
                    tmp_85 = ctx.R13;
                var
                    tmp2_85 = tmp_85;
                ctx.R3 = Read32(tmp2_85);
                ctx.R4 = Read32(tmp2_85 + 4u);
                ctx.R5 = Read32(tmp2_85 + 8u);
                var
                    tmp5_85 = Read32(tmp2_85 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2_85, 4, false);
                ctx.R13 = tmp_85 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp5_85, (tmp5_85 & 1) != 0);
                // A target equal to the entry link is a plain return.
                if ((tmp5_85 & ~1u) == r14)
                    goto L_Done;
                var
                    tmp6_85 = tmp5_85 & ~1u;
                // A target that lands on one of this routine's labels is followed locally, through
                // range splits and then switches; any other address falls through to the checks
                // below.
                if (tmp6_85 <= 0x2085616u)
                {
                    if (tmp6_85 <= 0x20855BEu)
                    {
                        switch (tmp6_85)
                        {
                            case 0x208558Au:
                                goto L_208558A;
                            case 0x20855ACu:
                                goto L_20855AC;
                            case 0x20855BEu:
                                goto L_20855BE;
                         }
                    }

                    else if (tmp6_85 <= 0x20855E8u)
                    {
                        switch (tmp6_85)
                        {
                            case 0x20855D4u:
                                goto L_20855D4;
                            case 0x20855E8u:
                                goto L_20855E8;
                         }
                    }

                    else switch (tmp6_85)
                    {
                        case 0x2085600u:
                            goto L_2085600;
                        case 0x2085616u:
                            goto L_2085616;
                     }
                }

                else if (tmp6_85 <= 0x208564Cu)
                {
                    switch (tmp6_85)
                    {
                        case 0x208562Cu:
                            goto L_208562C;
                        case 0x208564Au:
                            goto L_208564A;
                        case 0x208564Cu:
                            goto L_208564C;
                     }
                }

                else if (tmp6_85 <= 0x208567Eu)
                {
                    switch (tmp6_85)
                    {
                        case 0x2085660u:
                            goto L_2085660;
                        case 0x208567Eu:
                            goto L_208567E;
                     }
                }

                else if (tmp6_85 == 0x2085680u) goto L_2085680;
                else if (tmp6_85 == 0x2085696u) goto L_2085696;

                // Any other target from 0x2085562 up to 0x20856A3 throws; for example, 0x2085570 -
                // 0x2085562 = 0xE < 0x142.
                if ((tmp5_85 & ~1u) - 0x2085562u < 0x142u)
                    throw Recomp.JumpError("FUN_02085560", 0x2085696u, tmp5_85);
                // The link value is read before IndirectJump so that TailJump receives it with the
                // entry return address.
                var
                    tmp7_85 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp5_85);
                Recomp.TailJump(ctx, tmp7_85, r14);

                // The state bit comes from the popped return value, not from R14, because R14 was
                // overwritten before each call.
                L_Done:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (tmp5_85 & 1u) << 5, 255);
            }

            /// <summary>
            /// Swaps R0 and R1 through R3 and shifts R2 left by one with flags set as LSLS #1. It
            /// then jumps to the constant 33528416 instead of returning, leaving R14 unchanged.
            /// </summary>
            public static void FUN_020856A4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x20856A4u);
                var
                    r14 = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20856A0u, 6, true);
                Recomp.NoteBlock(ctx, 0x20856A4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x20856A4u);
                // R3 takes the old R0 and R0 takes R1; R1 then receives the old R0 through an add
                // of zero, which always clears V.
                ctx.R3 = ctx.R0;
                ctx.R0 = ctx.R1;
                var
                    tmp = ctx.R3;
                var
                    tmp2 = 0u;
                var
                    tmp3 = tmp + tmp2;
                ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
                ctx.R1 = tmp3;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20856B0u);
                ctx.R3 = 33528416;
                var
                    tmp_11 = ctx.R2;
                var
                    tmp2_11 = tmp_11;
                // C takes bit 31, the bit shifted out. For example, R2 = 0x80000001 gives R2 = 2
                // with C set and both N and Z clear.
                ctx.C = (tmp2_11 & 2147483648u) != 0u;
                var
                    tmp3_11 = tmp2_11 << 1;
                ctx.N = (int)tmp3_11 < 0;
                ctx.Z = tmp3_11 == 0u;
                ctx.R2 = tmp3_11;
                var
                    tmp5 = ctx.R3;
                // The target is the constant in R3, not R14. It still goes through the return
                // test, so unless it equals the entry link it is passed to IndirectJump.
                var
                    r14_1 = tmp5;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                if ((r14_1 & ~1u) != r14)
                {
                    // A target from 0x20856A6 up to 0x20856B3, inside this routine's body, throws.
                    if ((r14_1 & ~1u) - 0x020856A6u < 0x0Eu)
                        throw Recomp.JumpError("FUN_020856A4", 0x20856AEu, r14_1);
                    var
                        tmp_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, tmp_1, r14);
                }

                // CPSR bit 5 is taken from bit 0 of R14.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
