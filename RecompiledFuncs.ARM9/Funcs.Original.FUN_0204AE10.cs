/*
 * Runs one Thumb routine against the emulated ARM9 state held in ctx. It saves R4–R7 and the link
 * register, opens a 52-byte frame and makes a fixed series of set-up calls. When one call result
 * is 0 to 4, a jump table picks one of five base addresses into R4, and a loop of further calls
 * then chooses which word at R4 to pass on. It returns 0 in R0 from one early exit and 1 from
 * every other exit. Each call is bracketed by PushActiveCall/PopActiveCall and followed by an
 * unwind check, and cycle costs are charged to Scheduler.Cycles block by block.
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
            /// All arguments and results pass through ctx. R0 on entry is kept in R5 and in the
            /// frame word at SP+24. R0 on exit is a copy of R4 taken at L_0204B26C. The registers
            /// R4 to R7 are read back from the five words the prologue stored.
            /// </summary>
            public static void FUN_0204AE10(RecompContext ctx)
            {
                // NoteEntry receives this routine's own entry address, the same number that the
                // first NoteBlock and HandleEvents calls below use.
                Recomp.NoteEntry(33861136u);
                // The link address is kept with bit 0, the Thumb marker, cleared. The epilogue
                // clears the same bit in the popped return address and compares the two to decide
                // whether this is a normal return.
                uint _retAddr = ctx.R14 & 0xFFFFFFFEu;
                // Re-entry path. When a resume is pending, each TakePendingResume probe names one
                // call site, and a match jumps straight to the label after that call, skipping the
                // prologue and every step before it. Each key equals the PushActiveCall argument
                // of its call and is one less than the R14 set for that call, for example key
                // 33861146 with R14 = 33861147. If no probe matches, execution falls through and
                // runs from the start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33861146u))
                    {
                        goto L_0204AE18;
                    }
                    if (Recomp.TakePendingResume(33861160u))
                    {
                        goto L_0204AE28;
                    }
                    if (Recomp.TakePendingResume(33861166u))
                    {
                        goto L_0204AE2C;
                    }
                    if (Recomp.TakePendingResume(33861184u))
                    {
                        goto L_0204AE40;
                    }
                    if (Recomp.TakePendingResume(33861210u))
                    {
                        goto L_0204AE58;
                    }
                    if (Recomp.TakePendingResume(33861216u))
                    {
                        goto L_0204AE60;
                    }
                    if (Recomp.TakePendingResume(33861222u))
                    {
                        goto L_0204AE68;
                    }
                    if (Recomp.TakePendingResume(33861228u))
                    {
                        goto L_0204AE70;
                    }
                    if (Recomp.TakePendingResume(33861234u))
                    {
                        goto L_0204AE78;
                    }
                    if (Recomp.TakePendingResume(33861248u))
                    {
                        goto L_0204AE88;
                    }
                    if (Recomp.TakePendingResume(33861254u))
                    {
                        goto L_0204AE98;
                    }
                    if (Recomp.TakePendingResume(33861262u))
                    {
                        goto L_0204AEA8;
                    }
                    if (Recomp.TakePendingResume(33861268u))
                    {
                        goto L_0204AEB0;
                    }
                    if (Recomp.TakePendingResume(33861276u))
                    {
                        goto L_0204AEC8;
                    }
                    if (Recomp.TakePendingResume(33861284u))
                    {
                        goto L_0204AED4;
                    }
                    if (Recomp.TakePendingResume(33861292u))
                    {
                        goto L_0204AEE8;
                    }
                    if (Recomp.TakePendingResume(33861302u))
                    {
                        goto L_0204AEFC;
                    }
                    if (Recomp.TakePendingResume(33861306u))
                    {
                        goto L_0204AF00;
                    }
                    if (Recomp.TakePendingResume(33861322u))
                    {
                        goto L_0204AF18;
                    }
                    if (Recomp.TakePendingResume(33861324u))
                    {
                        goto L_0204AF1C;
                    }
                    if (Recomp.TakePendingResume(33861328u))
                    {
                        goto L_0204AF24;
                    }
                    if (Recomp.TakePendingResume(33861336u))
                    {
                        goto L_0204AF34;
                    }
                    if (Recomp.TakePendingResume(33861342u))
                    {
                        goto L_0204AF3C;
                    }
                    if (Recomp.TakePendingResume(33861344u))
                    {
                        goto L_0204AF40;
                    }
                    if (Recomp.TakePendingResume(33861350u))
                    {
                        goto L_0204AF48;
                    }
                    if (Recomp.TakePendingResume(33861368u))
                    {
                        goto L_0204AF64;
                    }
                    if (Recomp.TakePendingResume(33861384u))
                    {
                        goto L_0204AF9C;
                    }
                    if (Recomp.TakePendingResume(33861396u))
                    {
                        goto L_0204AFC0;
                    }
                    if (Recomp.TakePendingResume(33861404u))
                    {
                        goto L_0204AFD0;
                    }
                    if (Recomp.TakePendingResume(33861414u))
                    {
                        goto L_0204AFE0;
                    }
                    if (Recomp.TakePendingResume(33861416u))
                    {
                        goto L_0204AFE8;
                    }
                    if (Recomp.TakePendingResume(33861420u))
                    {
                        goto L_0204AFF0;
                    }
                    if (Recomp.TakePendingResume(33861422u))
                    {
                        goto L_0204AFF8;
                    }
                    if (Recomp.TakePendingResume(33861430u))
                    {
                        goto L_0204B000;
                    }
                    if (Recomp.TakePendingResume(33861442u))
                    {
                        goto L_0204B014;
                    }
                    if (Recomp.TakePendingResume(33861454u))
                    {
                        goto L_0204B04C;
                    }
                    if (Recomp.TakePendingResume(33861456u))
                    {
                        goto L_0204B054;
                    }
                    if (Recomp.TakePendingResume(33861460u))
                    {
                        goto L_0204B05C;
                    }
                    if (Recomp.TakePendingResume(33861466u))
                    {
                        goto L_0204B064;
                    }
                    if (Recomp.TakePendingResume(33861470u))
                    {
                        goto L_0204B06C;
                    }
                    if (Recomp.TakePendingResume(33861474u))
                    {
                        goto L_0204B070;
                    }
                    if (Recomp.TakePendingResume(33861482u))
                    {
                        goto L_0204B084;
                    }
                    if (Recomp.TakePendingResume(33861492u))
                    {
                        goto L_0204B0B8;
                    }
                    if (Recomp.TakePendingResume(33861500u))
                    {
                        goto L_0204B0D4;
                    }
                    if (Recomp.TakePendingResume(33861516u))
                    {
                        goto L_0204B11C;
                    }
                    if (Recomp.TakePendingResume(33861522u))
                    {
                        goto L_0204B124;
                    }
                    if (Recomp.TakePendingResume(33861526u))
                    {
                        goto L_0204B12C;
                    }
                    if (Recomp.TakePendingResume(33861532u))
                    {
                        goto L_0204B13C;
                    }
                    if (Recomp.TakePendingResume(33861542u))
                    {
                        goto L_0204B174;
                    }
                    if (Recomp.TakePendingResume(33861560u))
                    {
                        goto L_0204B1B0;
                    }
                    if (Recomp.TakePendingResume(33861566u))
                    {
                        goto L_0204B1B8;
                    }
                    if (Recomp.TakePendingResume(33861572u))
                    {
                        goto L_0204B1C0;
                    }
                    if (Recomp.TakePendingResume(33861584u))
                    {
                        goto L_0204B1E8;
                    }
                    if (Recomp.TakePendingResume(33861602u))
                    {
                        goto L_0204B234;
                    }
                    if (Recomp.TakePendingResume(33861608u))
                    {
                        goto L_0204B248;
                    }
                    if (Recomp.TakePendingResume(33861614u))
                    {
                        goto L_0204B25C;
                    }
                    if (Recomp.TakePendingResume(33861622u))
                    {
                        goto L_0204B274;
                    }
                    // The last two keys are not in address order. 33861622 resumes at L_0204B274,
                    // after the FUN_020A4490 call, while 33861624 resumes at L_0204B26C, the
                    // epilogue itself.
                    if (Recomp.TakePendingResume(33861624u))
                    {
                        goto L_0204B26C;
                    }
                }
                // FetchCycles charges a block by a base address and an instruction count,
                // JumpCycles charges each branch or call target, and ReadWordCycles charges each
                // literal-pool load. All of them add to Scheduler.Cycles, which is then compared
                // with Scheduler.NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(33861120u, 5, thumb: true);
                Recomp.NoteBlock(ctx, 33861136u);
                // Pending scheduler events run here once the cycle count reaches NextEvent. The
                // same check sits at the blocks that later code branches back to (L_0204AF40,
                // L_0204AFE0, L_0204AFE8, L_0204B070), so each pass of the loop gives events a
                // chance to run.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33861136u);
                }
                // Prologue. The five registers go to ascending addresses starting 20 bytes below
                // SP, with R4 lowest and R14 highest. This is the same layout the epilogue reads
                // back after it drops the 52-byte frame.
                uint r13_2_4 = ctx.R13;
                uint r136 = r13_2_4 - 20u;
                Memory.Write32(r136, ctx.R4);
                Memory.Write32(r136 + 4u, ctx.R5);
                Memory.Write32(r136 + 8u, ctx.R6);
                Memory.Write32(r136 + 12u, ctx.R7);
                Memory.Write32(r136 + 16u, ctx.R14);
                // Subtracting SequentialSaving adjusts the charge for five back-to-back stores.
                // The epilogue makes the same adjustment for its five loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r136, 5, true);
                // SP drops by 20 for the saved registers and then by 52 for locals. The frame
                // words used below lie at offsets SP+0 through SP+40.
                ctx.R13 = r13_2_4 - 20u;
                ctx.R13 = ctx.R13 - 52u;
                // R5 takes the incoming R0. Adding zero sets the flags the way a flag-setting move
                // does: N and Z follow the value, while C and V always come out false because a
                // sum with 0 never wraps or overflows. The same pattern recurs below wherever a
                // register is copied.
                uint r0_137 = ctx.R0;
                uint addend = 0u;
                uint r0_138 = r0_137 + addend;
                ctx.N = (int)r0_138 < 0;
                ctx.Z = r0_138 == 0;
                ctx.C = r0_138 < r0_137;
                // V is the signed-overflow test for addition. The sign bit of (a ^ sum) & (b ^
                // sum) is set only when both operands share a sign that the sum does not have.
                ctx.V = ((r0_137 ^ r0_138) & (addend ^ r0_138)) >> 31 != 0;
                ctx.R5 = r0_138;
                // Each call in this method follows the same pattern. JumpCycles charges for the
                // target, and R14 is set to the return address with bit 0 set to mark Thumb.
                // PushActiveCall records the call-site address, and PopActiveCall runs after the
                // callee returns.
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
                ctx.R14 = 33861147u;
                Recomp.PushActiveCall(33861146u); Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress after the call, TryResumeAt is asked about this call
                // site. False makes this method return at once, without the epilogue, so the frame
                // and saved registers stay on the emulated stack. True continues at the next
                // label.
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861146u)) { return; }
                }
L_0204AE18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861120u, 3, thumb: true) + CPUTiming.FetchCycles(33861152u, 4, thumb: true);
                // The result of FUN_020A532C goes to SP+28 and SP+20, and the incoming argument
                // held in R5 goes to SP+32 and SP+24. From SP+20 the frame therefore holds result,
                // argument, result, argument. SP+24 is read back at the end as the first argument
                // of FUN_020A4490.
                Memory.Write32(ctx.R13 + 28u, ctx.R0);
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                uint r0_148 = 1u;
                ctx.N = (int)r0_148 < 0;
                ctx.Z = r0_148 == 0;
                ctx.R0 = r0_148;
                Memory.Write32(ctx.R13 + 32u, ctx.R5);
                Memory.Write32(ctx.R13 + 24u, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, thumb: true);
                ctx.R14 = 33861161u;
                // FUN_0205C7B4 and then FUN_0205C264 are each called here with R0 = 1. Both exits
                // later call the same pair with R0 = 0.
                Recomp.PushActiveCall(33861160u); Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861160u)) { return; }
                }
L_0204AE28:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861152u, 3, thumb: true);
                uint r0_156 = 1u;
                ctx.N = (int)r0_156 < 0;
                ctx.Z = r0_156 == 0;
                ctx.R0 = r0_156;
                Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
                ctx.R14 = 33861167u;
                Recomp.PushActiveCall(33861166u); Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861166u)) { return; }
                }
L_0204AE2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861152u, 9, thumb: true);
                // R7 receives 34590188 from the literal pool and keeps it until L_0204B084 reuses
                // R7. The halfword at that address plus 2 is cleared here. The word at SP+12 is
                // also zeroed; it is what FUN_020A4490 receives at the end unless L_0204B1E8
                // stores R5 there.
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861632u);
                ctx.R7 = 34590188u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                Memory.Write16(ctx.R7 + 2u, (ushort)ctx.R0);
                // FUN_02032D04 receives R0 = SP+20, the start of the stored words, and R1 = 0. R6
                // = 8 is set before the call and read again after it.
                ctx.R0 = ctx.R13 + 20u;
                ctx.R1 = 0u;
                uint r0_155 = 8u;
                ctx.N = (int)r0_155 < 0;
                ctx.Z = r0_155 == 0;
                ctx.R6 = r0_155;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
                ctx.R14 = 33861185u;
                Recomp.PushActiveCall(33861184u); Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861184u)) { return; }
                }
L_0204AE40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861184u, 4, thumb: true);
                // R5 starts at 0 and becomes 1 only on the L_0204AE78 path, when FUN_020C9EE4
                // returns nonzero. The FUN_02032D04 result is saved at SP+8 for the test at
                // L_0204B1E8.
                ctx.R5 = 0u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                uint r0_166 = ctx.R0;
                uint r1_118 = 4u;
                uint r1_119 = r0_166 - r1_118;
                // Unsigned compare with 4, which sets only Z and C because only the higher-than
                // test is used. A result above 4 skips the table and reaches L_0204AE98 with R6 =
                // 8 and R4 left as it is. A negative result such as -1 reads as 4294967295 and
                // also counts as above 4, so only 0 to 4 index the table.
                ctx.Z = r1_119 == 0;
                ctx.C = r0_166 >= r1_118;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                    goto L_0204AE98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861184u, 6, thumb: true);
                // R0 + 33861198 + 6 gives R0 + 33861204, the address of the table byte for index
                // R0. Shifting left 16 and arithmetic right 16 leaves any 0–255 byte unchanged.
                // That byte is added to 33861206 to form the branch target.
                ctx.R0 = ctx.R0 + 33861198u;
                ctx.R0 = Memory.Read8(ctx.R0 + 6u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                uint locBranch = 33861206u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(locBranch, thumb: true);
                // Bit 0 is masked off before the target is matched, and each accepted target sets
                // R4 and R6. The five R4 values are 60 bytes apart (34592936, 34592996, 34593056,
                // 34593116, 34593176). Later code reads words at R4 offsets from 4 to 56, all
                // within one such stride.
                switch (locBranch & ~1u)
                {
                case 33861210u:
                    goto L_0204AE58;
                case 33861216u:
                    goto L_0204AE60;
                case 33861222u:
                    goto L_0204AE68;
                case 33861228u:
                    goto L_0204AE70;
                case 33861234u:
                    goto L_0204AE78;
                default:
                    // Any other target throws SwitchError, carrying this method's name, the
                    // dispatch address and the computed target.
                    throw Recomp.SwitchError("FUN_0204AE10", 33861202u, locBranch);
                }
// Each of the first four cases loads R4 from its own literal-pool word, which is why
// ReadWordCycles is charged. Each then sets R6 and branches to the shared continuation at
// L_0204AE98.
L_0204AE58:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861184u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861636u);
                ctx.R4 = 34593176u;
                ctx.R6 = 80u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                goto L_0204AE98;
L_0204AE60:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861216u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861640u);
                ctx.R4 = 34592936u;
                ctx.R6 = 213u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                goto L_0204AE98;
L_0204AE68:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861216u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861644u);
                ctx.R4 = 34592996u;
                ctx.R6 = 217u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                goto L_0204AE98;
L_0204AE70:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861216u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861648u);
                ctx.R4 = 34593056u;
                ctx.R6 = 31u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                goto L_0204AE98;
// This case also calls FUN_020C9EE4 with R0 = 213 + 113 = 326 and R1 = the SP+12 word, which the
// prologue cleared. The add updates only C and V. N and Z are then set by the move of 213 into R6.
L_0204AE78:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861216u, 7, thumb: true);
                ctx.R0 = 213u;
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                uint r0_185 = ctx.R0;
                uint r1_121 = 113u;
                uint r123 = r0_185 + r1_121;
                ctx.C = r123 < r0_185;
                ctx.V = ((r0_185 ^ r123) & (r1_121 ^ r123)) >> 31 != 0;
                ctx.R0 = r123;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861652u);
                ctx.R4 = 34593116u;
                uint r0_190 = 213u;
                ctx.N = (int)r0_190 < 0;
                ctx.Z = r0_190 == 0;
                ctx.R6 = r0_190;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, thumb: true);
                ctx.R14 = 33861249u;
                Recomp.PushActiveCall(33861248u); Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861248u)) { return; }
                }
L_0204AE88:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 2, thumb: true);
                // A nonzero result from FUN_020C9EE4 sets R5 to 1, and zero leaves R5 at 0. Either
                // way control reaches L_0204AE98.
                uint r0_193 = ctx.R0;
                ctx.Z = r0_193 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861254u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 1, thumb: true);
                    ctx.R5 = 1u;
                }
// Shared continuation. The address SP+36 goes to FUN_0203C8C0 with R1 = R6 and then alone to
// FUN_020750A0. That second call's result becomes R1 for FUN_02025A28, called with R0 = 10.
L_0204AE98:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 4, thumb: true);
                ctx.R0 = ctx.R13 + 36u;
                uint r6_53 = ctx.R6;
                uint addend2 = 0u;
                uint sum2 = r6_53 + addend2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0;
                ctx.C = sum2 < r6_53;
                ctx.V = ((r6_53 ^ sum2) & (addend2 ^ sum2)) >> 31 != 0;
                ctx.R1 = sum2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, thumb: true);
                ctx.R14 = 33861263u;
                Recomp.PushActiveCall(33861262u); Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861262u)) { return; }
                }
L_0204AEA8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 3, thumb: true);
                ctx.R0 = ctx.R13 + 36u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033824u, thumb: true);
                ctx.R14 = 33861269u;
                Recomp.PushActiveCall(33861268u); Funcs.FUN_020750A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861268u)) { return; }
                }
// The FUN_020750A0 result is copied to R1 by the add-zero move before R0 is set to 10, so the
// result arrives as the second argument.
L_0204AEB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 4, thumb: true);
                uint r0_205 = ctx.R0;
                uint r1_122 = 0u;
                uint r0_206 = r0_205 + r1_122;
                ctx.C = r0_206 < r0_205;
                ctx.V = ((r0_205 ^ r0_206) & (r1_122 ^ r0_206)) >> 31 != 0;
                ctx.R1 = r0_206;
                uint r0_208 = 10u;
                ctx.N = (int)r0_208 < 0;
                ctx.Z = r0_208 == 0;
                ctx.R0 = r0_208;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708584u, thumb: true);
                ctx.R14 = 33861277u;
                Recomp.PushActiveCall(33861276u); Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861276u)) { return; }
                }
// The word at SP+40, four bytes past SP+36, is read after FUN_020750A0 and goes to FUN_02025A68
// twice: first with R0 = 12, then with R0 = 0.
L_0204AEC8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861248u, 2, thumb: true) + CPUTiming.FetchCycles(33861280u, 2, thumb: true);
                ctx.R1 = Loads.Word(ctx.R13 + 40u);
                uint r0_212 = 12u;
                ctx.N = (int)r0_212 < 0;
                ctx.Z = r0_212 == 0;
                ctx.R0 = r0_212;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, thumb: true);
                ctx.R14 = 33861285u;
                Recomp.PushActiveCall(33861284u); Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861284u)) { return; }
                }
L_0204AED4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861280u, 4, thumb: true);
                ctx.R1 = Loads.Word(ctx.R13 + 40u);
                uint r0_219 = 0u;
                ctx.N = (int)r0_219 < 0;
                ctx.Z = r0_219 == 0;
                ctx.R0 = r0_219;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, thumb: true);
                ctx.R14 = 33861293u;
                Recomp.PushActiveCall(33861292u); Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861292u)) { return; }
                }
// The SP+40 word is copied to SP+4, where L_0204B084 and L_0204B0D4 read it. R4 is then used as a
// base address, and the word at R4+4 is passed to FUN_0203C160.
L_0204AEE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861280u, 5, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, thumb: true);
                ctx.R14 = 33861303u;
                Recomp.PushActiveCall(33861302u); Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861302u)) { return; }
                }
// FUN_0203C2F8 receives whatever R0 FUN_0203C160 returned, because nothing changes R0 between the
// two calls.
L_0204AEFC:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861280u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, thumb: true);
                ctx.R14 = 33861307u;
                Recomp.PushActiveCall(33861306u); Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861306u)) { return; }
                }
// Status test. A result of exactly 2 takes the short exit below, and any other value enters the
// loop at L_0204AF40. The same test follows each later FUN_0203C2F8 call.
L_0204AF00:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861280u, 2, thumb: true);
                uint r0_224 = ctx.R0;
                uint r1_123 = 2u;
                uint r0_225 = r0_224 - r1_123;
                ctx.N = (int)r0_225 < 0;
                ctx.Z = r0_225 == 0;
                ctx.C = r0_224 >= r1_123;
                // V here is the signed-overflow test for subtraction. It is set when the operands
                // differ in sign and the difference takes the sign of the subtrahend.
                ctx.V = ((r0_224 ^ r1_123) & (r0_224 ^ r0_225)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861344u, thumb: true);
                    goto L_0204AF40;
                }
                // Short exit. The halfword at R7 + 2 is set to 1, where R7 still holds 34590188
                // from the prologue. The word at R4+56 is chosen when R5 is nonzero, and the word
                // at R4+8 otherwise.
                Scheduler.Cycles += CPUTiming.FetchCycles(33861280u, 1, thumb: true) + CPUTiming.FetchCycles(33861312u, 3, thumb: true);
                ctx.R0 = 1u;
                Memory.Write16(ctx.R7 + 2u, (ushort)ctx.R0);
                uint r0_229 = ctx.R5;
                uint r1_124 = 0u;
                uint r0_230 = r0_229 - r1_124;
                ctx.N = (int)r0_230 < 0;
                ctx.Z = r0_230 == 0;
                ctx.C = r0_229 >= r1_124;
                ctx.V = ((r0_229 ^ r0_230) & (r0_229 ^ r1_124)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861322u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 2, thumb: true);
                    ctx.R0 = Loads.Word(ctx.R4 + 56u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861324u, thumb: true);
                    goto L_0204AF1C;
                }
// Reached only when R5 is 0. It falls into L_0204AF1C with the R4+8 word in R0.
L_0204AF18:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 1, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 8u);
// FUN_0203C0D8 receives the word chosen above.
L_0204AF1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, thumb: true);
                ctx.R14 = 33861329u;
                Recomp.PushActiveCall(33861328u); Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861328u)) { return; }
                }
// R4 is zeroed so that the epilogue's copy of R4 into R0 returns 0. The FUN_0205C7B4/FUN_0205C264
// pair is then called with 0, and this exit does not call FUN_020A4490.
L_0204AF24:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 4, thumb: true);
                ctx.R0 = 0u;
                uint r4_47 = 0u;
                ctx.N = (int)r4_47 < 0;
                ctx.Z = r4_47 == 0;
                ctx.R4 = r4_47;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, thumb: true);
                ctx.R14 = 33861337u;
                Recomp.PushActiveCall(33861336u); Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861336u)) { return; }
                }
L_0204AF34:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 3, thumb: true);
                uint r0_245 = 0u;
                ctx.N = (int)r0_245 < 0;
                ctx.Z = r0_245 == 0;
                ctx.R0 = r0_245;
                Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
                ctx.R14 = 33861343u;
                Recomp.PushActiveCall(33861342u); Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861342u)) { return; }
                }
// This branch goes straight to the epilogue at L_0204B26C, so it skips the R4 = 1 at L_0204B274.
L_0204AF3C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861312u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861624u, thumb: true);
                goto L_0204B26C;
// Loop head, reached from the first status check and from L_0204B12C. Each pass starts by passing
// the word at R4+12 to FUN_0203C160.
L_0204AF40:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861344u, 3, thumb: true);
                Recomp.NoteBlock(ctx, 33861344u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33861344u);
                }
                ctx.R0 = Loads.Word(ctx.R4 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, thumb: true);
                ctx.R14 = 33861351u;
                Recomp.PushActiveCall(33861350u); Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861350u)) { return; }
                }
// A zero byte is written at SP+16. FUN_02075CCC then receives R0 = R6, R1 = SP+16 (the address of
// that byte), and R2 = R3 = 0.
L_0204AF48:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861344u, 9, thumb: true);
                ctx.R1 = 0u;
                ctx.R0 = ctx.R13 + 16u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                uint r6_68 = ctx.R6;
                uint addend3 = 0u;
                uint sum3 = r6_68 + addend3;
                ctx.C = sum3 < r6_68;
                ctx.V = ((r6_68 ^ sum3) & (addend3 ^ sum3)) >> 31 != 0;
                ctx.R0 = sum3;
                ctx.R1 = ctx.R13 + 16u;
                ctx.R2 = 0u;
                uint r3_19 = 0u;
                ctx.N = (int)r3_19 < 0;
                ctx.Z = r3_19 == 0;
                ctx.R3 = r3_19;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036940u, thumb: true);
                ctx.R14 = 33861369u;
                Recomp.PushActiveCall(33861368u); Funcs.FUN_02075CCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861368u)) { return; }
                }
// The frame word at SP+0 is set to 0 just before FUN_020405C0 is called with R0 = R6, R1 = 0, R2 =
// 99 and R3 = 1.
L_0204AF64:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861344u, 4, thumb: true) + CPUTiming.FetchCycles(33861376u, 4, thumb: true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13, ctx.R0);
                uint r6_69 = ctx.R6;
                uint addend4 = 0u;
                uint sum4 = r6_69 + addend4;
                ctx.C = sum4 < r6_69;
                ctx.V = ((r6_69 ^ sum4) & (addend4 ^ sum4)) >> 31 != 0;
                ctx.R0 = sum4;
                ctx.R1 = 0u;
                ctx.R2 = 99u;
                uint r3_20 = 1u;
                ctx.N = (int)r3_20 < 0;
                ctx.Z = r3_20 == 0;
                ctx.R3 = r3_20;
                Scheduler.Cycles += CPUTiming.JumpCycles(33818048u, thumb: true);
                ctx.R14 = 33861385u;
                Recomp.PushActiveCall(33861384u); Funcs.FUN_020405C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861384u)) { return; }
                }
// The FUN_020405C0 result becomes R5 and drives the rest of the pass. R5 times the SP+40 word goes
// to FUN_02025A68 with R0 = 12. The product is a 32-bit multiply that wraps on overflow, so R5 = 3
// and a word of 20 pass 60.
L_0204AF9C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861376u, 6, thumb: true);
                uint r0_260 = ctx.R0;
                uint r1_127 = 0u;
                uint r5_18 = r0_260 + r1_127;
                ctx.C = r5_18 < r0_260;
                ctx.V = ((r0_260 ^ r5_18) & (r1_127 ^ r5_18)) >> 31 != 0;
                ctx.R5 = r5_18;
                ctx.R1 = Loads.Word(ctx.R13 + 40u);
                ctx.R0 = 12u;
                uint r1_128 = ctx.R5 * ctx.R1;
                ctx.R1 = r1_128;
                ctx.N = (int)r1_128 < 0;
                ctx.Z = r1_128 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, thumb: true);
                ctx.R14 = 33861397u;
                Recomp.PushActiveCall(33861396u); Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861396u)) { return; }
                }
// FUN_02025A68 is called again with R0 = 1 and R1 = R5 itself.
L_0204AFC0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861376u, 4, thumb: true);
                ctx.R0 = 1u;
                uint r1_129 = ctx.R5;
                uint addend5 = 0u;
                uint r1_130 = r1_129 + addend5;
                ctx.N = (int)r1_130 < 0;
                ctx.Z = r1_130 == 0;
                ctx.C = r1_130 < r1_129;
                ctx.V = ((r1_129 ^ r1_130) & (addend5 ^ r1_130)) >> 31 != 0;
                ctx.R1 = r1_130;
                Scheduler.Cycles += CPUTiming.JumpCycles(33708648u, thumb: true);
                ctx.R14 = 33861405u;
                Recomp.PushActiveCall(33861404u); Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861404u)) { return; }
                }
// Signed greater-than is tested as Z clear and N equal to V. When R5 is above 0, a word is picked
// by range at L_0204AFF8. When R5 is 0 or negative, the halfword at 34590188 + 2 is set to 1. The
// literal is reloaded because L_0204B084 may already have reused R7.
L_0204AFD0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861376u, 2, thumb: true);
                uint r1_131 = ctx.R5;
                uint r1_132 = 0u;
                uint r1_133 = r1_131 - r1_132;
                ctx.N = (int)r1_133 < 0;
                ctx.Z = r1_133 == 0;
                ctx.C = r1_131 >= r1_132;
                ctx.V = ((r1_131 ^ r1_132) & (r1_131 ^ r1_133)) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861422u, thumb: true);
                    goto L_0204AFF8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 3, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861632u);
                ctx.R1 = 34590188u;
                uint r0_273 = 1u;
                ctx.N = (int)r0_273 < 0;
                ctx.Z = r0_273 == 0;
                ctx.R0 = r0_273;
                Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
// L_0204AFE0 and L_0204AFE8 are shared tails. Some exits enter at L_0204AFE8 with R0 already
// loaded (R4+44 or R4+48) to skip the R4+16 load. Every exit that passes here calls FUN_0203C0D8
// and continues at L_0204B234.
L_0204AFE0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 1, thumb: true);
                Recomp.NoteBlock(ctx, 33861414u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33861414u);
                }
                ctx.R0 = Loads.Word(ctx.R4 + 16u);
L_0204AFE8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 2, thumb: true);
                Recomp.NoteBlock(ctx, 33861416u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33861416u);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, thumb: true);
                ctx.R14 = 33861421u;
                Recomp.PushActiveCall(33861420u); Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861420u)) { return; }
                }
// After FUN_0203C0D8, these exits leave through the common cleanup at L_0204B234.
L_0204AFF0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861602u, thumb: true);
                goto L_0204B234;
// Range selection for a positive R5. A value of 1 picks R4+20, 2 to 4 pick R4+24, 5 to 9 pick
// R4+28, and 10 or above fall to R4+32 at L_0204B04C. For R5 = 7: it is not 1, not below 2, and
// above 4, so control goes to L_0204B014; there it is not below 5 and not above 9, so R4+28 is
// chosen.
L_0204AFF8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 2, thumb: true);
                uint r0_285 = ctx.R5;
                uint r1_136 = 1u;
                uint r0_286 = r0_285 - r1_136;
                ctx.N = (int)r0_286 < 0;
                ctx.Z = r0_286 == 0;
                ctx.C = r0_285 >= r1_136;
                ctx.V = ((r0_285 ^ r1_136) & (r0_285 ^ r0_286)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861430u, thumb: true);
                    goto L_0204B000;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 2, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 20u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861456u, thumb: true);
                goto L_0204B054;
L_0204B000:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 2, thumb: true);
                uint r0_290 = ctx.R5;
                uint r1_138 = 2u;
                uint r0_291 = r0_290 - r1_138;
                ctx.N = (int)r0_291 < 0;
                ctx.V = ((r0_290 ^ r1_138) & (r0_290 ^ r0_291)) >> 31 != 0;
                // Signed less-than is tested as N not equal to V, which stays correct when the
                // subtraction overflows.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861442u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 2, thumb: true);
                    uint r0_293 = ctx.R5;
                    uint r1_140 = 4u;
                    uint r0_294 = r0_293 - r1_140;
                    ctx.N = (int)r0_294 < 0;
                    ctx.Z = r0_294 == 0;
                    ctx.C = r0_293 >= r1_140;
                    ctx.V = ((r0_293 ^ r1_140) & (r0_293 ^ r0_294)) >> 31 != 0;
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33861442u, thumb: true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33861408u, 1, thumb: true) + CPUTiming.FetchCycles(33861440u, 1, thumb: true);
                        ctx.R0 = Loads.Word(ctx.R4 + 24u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33861456u, thumb: true);
                        goto L_0204B054;
                    }
                }
L_0204B014:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 2, thumb: true);
                uint r0_300 = ctx.R5;
                uint r1_143 = 5u;
                uint r0_301 = r0_300 - r1_143;
                ctx.N = (int)r0_301 < 0;
                ctx.Z = r0_301 == 0;
                ctx.C = r0_300 >= r1_143;
                ctx.V = ((r0_300 ^ r1_143) & (r0_300 ^ r0_301)) >> 31 != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861454u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 2, thumb: true);
                    uint r0_303 = ctx.R5;
                    uint r1_145 = 9u;
                    uint r0_304 = r0_303 - r1_145;
                    ctx.N = (int)r0_304 < 0;
                    ctx.Z = r0_304 == 0;
                    ctx.C = r0_303 >= r1_145;
                    ctx.V = ((r0_303 ^ r1_145) & (r0_303 ^ r0_304)) >> 31 != 0;
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33861454u, thumb: true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 2, thumb: true);
                        ctx.R0 = Loads.Word(ctx.R4 + 28u);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33861456u, thumb: true);
                        goto L_0204B054;
                    }
                }
// Loads the R4+32 word for values outside the earlier bands, then falls into the shared call.
L_0204B04C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 1, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 32u);
// The selected word goes to FUN_0203C0D8. Next the word at R4+36 goes to FUN_0203C160, and
// FUN_0203C2F8 then reports a status that is compared with 2.
L_0204B054:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, thumb: true);
                ctx.R14 = 33861461u;
                Recomp.PushActiveCall(33861460u); Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861460u)) { return; }
                }
L_0204B05C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 36u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, thumb: true);
                ctx.R14 = 33861467u;
                Recomp.PushActiveCall(33861466u); Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861466u)) { return; }
                }
L_0204B064:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, thumb: true);
                ctx.R14 = 33861471u;
                Recomp.PushActiveCall(33861470u); Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861470u)) { return; }
                }
// Status 2 falls into L_0204B070. Any other status continues at L_0204B084. Only Z, C and V are
// updated because only equality is tested.
L_0204B06C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861440u, 1, thumb: true) + CPUTiming.FetchCycles(33861472u, 1, thumb: true);
                uint r0_311 = ctx.R0;
                uint r1_147 = 2u;
                uint r0_312 = r0_311 - r1_147;
                ctx.Z = r0_312 == 0;
                ctx.C = r0_311 >= r1_147;
                ctx.V = ((r0_311 ^ r1_147) & (r0_311 ^ r0_312)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861482u, thumb: true);
                    goto L_0204B084;
                }
// Sets the halfword at 34590188 + 2 to 1, then jumps back to L_0204AFE0. There the R4+16 word is
// passed to FUN_0203C0D8 before the common exit.
L_0204B070:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861472u, 4, thumb: true);
                Recomp.NoteBlock(ctx, 33861474u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33861474u);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861632u);
                ctx.R0 = 34590188u;
                uint r0_317 = 1u;
                ctx.N = (int)r0_317 < 0;
                ctx.Z = r0_317 == 0;
                ctx.R1 = r0_317;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861414u, thumb: true);
                goto L_0204AFE0;
// R7 is reused for the product of R5 and the saved word from SP+4, which wraps at 32 bits; for
// example, 3 times 20 gives 60. FUN_02075834 is called with R0 = that saved word.
L_0204B084:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861472u, 5, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                uint r0_318 = ctx.R5;
                uint r1_148 = 0u;
                uint r0_319 = r0_318 + r1_148;
                ctx.C = r0_319 < r0_318;
                ctx.V = ((r0_318 ^ r0_319) & (r1_148 ^ r0_319)) >> 31 != 0;
                ctx.R7 = r0_319;
                uint r7 = ctx.R0 * ctx.R7;
                ctx.R7 = r7;
                ctx.N = (int)r7 < 0;
                ctx.Z = r7 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34035764u, thumb: true);
                ctx.R14 = 33861493u;
                Recomp.PushActiveCall(33861492u); Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861492u)) { return; }
                }
// If the unsigned result is at or above R7, control goes to L_0204B13C. Otherwise FUN_02075834 is
// called a second time, with R0 still holding the first result.
L_0204B0B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861472u, 2, thumb: true);
                uint r0_329 = ctx.R0;
                uint r7_1 = ctx.R7;
                uint r0_330 = r0_329 - r7_1;
                ctx.N = (int)r0_330 < 0;
                ctx.Z = r0_330 == 0;
                ctx.C = r0_329 >= r7_1;
                ctx.V = ((r0_329 ^ r7_1) & (r0_329 ^ r0_330)) >> 31 != 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861532u, thumb: true);
                    goto L_0204B13C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861472u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34035764u, thumb: true);
                ctx.R14 = 33861501u;
                Recomp.PushActiveCall(33861500u); Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861500u)) { return; }
                }
// The second result is compared unsigned with the SP+4 word. At or above it, control continues at
// L_0204B11C. Below it, the halfword at 34590188 + 2 is set to 1 and the method exits through
// L_0204AFE8 with the R4+44 word.
L_0204B0D4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861472u, 2, thumb: true) + CPUTiming.FetchCycles(33861504u, 1, thumb: true);
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                uint r0_333 = ctx.R0;
                uint r1_149 = ctx.R1;
                uint r0_334 = r0_333 - r1_149;
                ctx.N = (int)r0_334 < 0;
                ctx.Z = r0_334 == 0;
                ctx.C = r0_333 >= r1_149;
                ctx.V = ((r0_333 ^ r1_149) & (r0_333 ^ r0_334)) >> 31 != 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861516u, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 5, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33861632u);
                    ctx.R0 = 34590188u;
                    uint r0_336 = 1u;
                    ctx.N = (int)r0_336 < 0;
                    ctx.Z = r0_336 == 0;
                    ctx.R1 = r0_336;
                    Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                    ctx.R0 = Loads.Word(ctx.R4 + 44u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861416u, thumb: true);
                    goto L_0204AFE8;
                }
// Passes the word at R4+52 to FUN_0203C160, then checks FUN_0203C2F8's status again.
L_0204B11C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 52u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, thumb: true);
                ctx.R14 = 33861523u;
                Recomp.PushActiveCall(33861522u); Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861522u)) { return; }
                }
L_0204B124:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 2, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, thumb: true);
                ctx.R14 = 33861527u;
                Recomp.PushActiveCall(33861526u); Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861526u)) { return; }
                }
// Status 2 leaves through L_0204B070. Any other value returns to the loop head at L_0204AF40 for
// another pass, with R4, R6 and the frame words carried over.
L_0204B12C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 2, thumb: true);
                uint r0_342 = ctx.R0;
                uint r1_153 = 2u;
                uint r0_343 = r0_342 - r1_153;
                ctx.N = (int)r0_343 < 0;
                ctx.Z = r0_343 == 0;
                ctx.C = r0_342 >= r1_153;
                ctx.V = ((r0_342 ^ r1_153) & (r0_342 ^ r0_343)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861344u, thumb: true);
                    goto L_0204AF40;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861474u, thumb: true);
                goto L_0204B070;
// FUN_02075C14 is called with R0 = R6, R1 = R5 and R2 = 1.
L_0204B13C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861504u, 2, thumb: true) + CPUTiming.FetchCycles(33861536u, 3, thumb: true);
                ctx.R0 = ctx.R6;
                uint r5_35 = ctx.R5;
                uint addend6 = 0u;
                uint sum6 = r5_35 + addend6;
                ctx.C = sum6 < r5_35;
                ctx.V = ((r5_35 ^ sum6) & (addend6 ^ sum6)) >> 31 != 0;
                ctx.R1 = sum6;
                uint r2_18 = 1u;
                ctx.N = (int)r2_18 < 0;
                ctx.Z = r2_18 == 0;
                ctx.R2 = r2_18;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, thumb: true);
                ctx.R14 = 33861543u;
                Recomp.PushActiveCall(33861542u); Funcs.FUN_02075C14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861542u)) { return; }
                }
// 1 - 2 wraps to 4294967295, the 32-bit form of -1. A result equal to -1 marks the halfword at
// 34590188 + 2 and exits through L_0204AFE8 with the R4+48 word. Any other result continues at
// L_0204B1B0.
L_0204B174:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861536u, 4, thumb: true);
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 - 2u;
                uint r0_358 = ctx.R0;
                uint r1_155 = ctx.R1;
                uint r0_359 = r0_358 - r1_155;
                ctx.Z = r0_359 == 0;
                ctx.C = r0_358 >= r1_155;
                ctx.V = ((r0_358 ^ r1_155) & (r0_358 ^ r0_359)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861560u, thumb: true);
                    goto L_0204B1B0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861536u, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861632u);
                ctx.R1 = 34590188u;
                uint r0_361 = 1u;
                ctx.N = (int)r0_361 < 0;
                ctx.Z = r0_361 == 0;
                ctx.R0 = r0_361;
                Memory.Write16(ctx.R1 + 2u, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 48u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33861416u, thumb: true);
                goto L_0204AFE8;
// FUN_02075840 receives 0 - R7, the negation of the product formed at L_0204B084. For R7 = 60 that
// is 4294967236, the 32-bit form of -60.
L_0204B1B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861536u, 3, thumb: true);
                uint r0_364 = ctx.R7;
                uint r1_157 = 0u;
                uint r1_158 = r1_157 - r0_364;
                ctx.N = (int)r1_158 < 0;
                ctx.Z = r1_158 == 0;
                ctx.C = r1_157 >= r0_364;
                ctx.V = ((r1_157 ^ r0_364) & (r1_157 ^ r1_158)) >> 31 != 0;
                ctx.R0 = r1_158;
                Scheduler.Cycles += CPUTiming.JumpCycles(34035776u, thumb: true);
                ctx.R14 = 33861567u;
                Recomp.PushActiveCall(33861566u); Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861566u)) { return; }
                }
// The R4+40 word is the last value read through R4 on this path.
L_0204B1B8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861536u, 1, thumb: true) + CPUTiming.FetchCycles(33861568u, 2, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 40u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, thumb: true);
                ctx.R14 = 33861573u;
                Recomp.PushActiveCall(33861572u); Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861572u)) { return; }
                }
// FUN_02075C14 is called again with the same R0 and R1 but R2 = 0. R4 is zeroed in the same step,
// and that 0 later becomes the R2 argument of FUN_020C9F60.
L_0204B1C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861568u, 6, thumb: true);
                ctx.R0 = ctx.R6;
                uint r5_36 = ctx.R5;
                uint addend7 = 0u;
                uint sum7 = r5_36 + addend7;
                ctx.C = sum7 < r5_36;
                ctx.V = ((r5_36 ^ sum7) & (addend7 ^ sum7)) >> 31 != 0;
                ctx.R1 = sum7;
                ctx.R2 = 0u;
                uint r4_55 = 0u;
                ctx.N = (int)r4_55 < 0;
                ctx.Z = r4_55 == 0;
                ctx.R4 = r4_55;
                Scheduler.Cycles += CPUTiming.JumpCycles(34036756u, thumb: true);
                ctx.R14 = 33861585u;
                Recomp.PushActiveCall(33861584u); Funcs.FUN_02075C14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861584u)) { return; }
                }
// R5 is saved at SP+12, where FUN_020A4490 reads its second argument. The FUN_02032D04 result
// saved at SP+8 is then tested. Exactly 4 leads to FUN_020C9F60; any other value skips to
// L_0204B234.
L_0204B1E8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861568u, 4, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                Memory.Write32(ctx.R13 + 12u, ctx.R5);
                uint r0_372 = ctx.R0;
                uint r1_160 = 4u;
                uint r0_373 = r0_372 - r1_160;
                ctx.Z = r0_373 == 0;
                ctx.C = r0_372 >= r1_160;
                ctx.V = ((r0_372 ^ r1_160) & (r0_372 ^ r0_373)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33861602u, thumb: true);
                    goto L_0204B234;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33861568u, 4, thumb: true) + CPUTiming.FetchCycles(33861600u, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33861656u);
                // FUN_020C9F60 receives R0 = 1, R1 = 326 from the literal pool, and R2 = 0 from
                // R4. The value 326 matches the R0 that L_0204AE78 built for FUN_020C9EE4.
                ctx.R1 = 326u;
                ctx.R0 = 1u;
                uint r4_56 = ctx.R4;
                uint addend8 = 0u;
                uint sum8 = r4_56 + addend8;
                ctx.N = (int)sum8 < 0;
                ctx.Z = sum8 == 0;
                ctx.C = sum8 < r4_56;
                ctx.V = ((r4_56 ^ sum8) & (addend8 ^ sum8)) >> 31 != 0;
                ctx.R2 = sum8;
                Scheduler.Cycles += CPUTiming.JumpCycles(34381664u, thumb: true);
                ctx.R14 = 33861603u;
                Recomp.PushActiveCall(33861602u); Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861602u)) { return; }
                }
// Common exit. FUN_0205C7B4 and FUN_0205C264 are called with R0 = 0.
L_0204B234:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861600u, 3, thumb: true);
                uint r0_377 = 0u;
                ctx.N = (int)r0_377 < 0;
                ctx.Z = r0_377 == 0;
                ctx.R0 = r0_377;
                Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, thumb: true);
                ctx.R14 = 33861609u;
                Recomp.PushActiveCall(33861608u); Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861608u)) { return; }
                }
L_0204B248:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861600u, 3, thumb: true);
                uint r0_383 = 0u;
                ctx.N = (int)r0_383 < 0;
                ctx.Z = r0_383 == 0;
                ctx.R0 = r0_383;
                Scheduler.Cycles += CPUTiming.JumpCycles(33931876u, thumb: true);
                ctx.R14 = 33861615u;
                Recomp.PushActiveCall(33861614u); Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861614u)) { return; }
                }
// FUN_020A4490 receives R0 = the incoming argument saved at SP+24 and R1 = the SP+12 word. That
// word is 0 unless L_0204B1E8 stored R5 there.
L_0204B25C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861600u, 4, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13 + 24u);
                ctx.R1 = Loads.Word(ctx.R13 + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, thumb: true);
                ctx.R14 = 33861623u;
                Recomp.PushActiveCall(33861622u); Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33861622u)) { return; }
                }
// R4 = 1 becomes the return value for every exit through L_0204B234. The early exit at L_0204AF3C
// jumps past this line with R4 = 0.
L_0204B274:
                Scheduler.Cycles += CPUTiming.FetchCycles(33861600u, 1, thumb: true);
                ctx.R4 = 1u;
L_0204B26C:
                uint r4_57;
                uint r4_58;
                uint r4_59;
                uint r13_3;
                uint r13_4;
                uint r14;
                // Epilogue. R0 takes R4, the 52-byte frame is dropped, R4 to R7 and the return
                // address are read from the five saved words, and SP rises by 20. The loop repeats
                // only when the popped address is 33861624, this epilogue's own address, and each
                // repeat pops another five-word block.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33861600u, 3, thumb: true);
                    r4_57 = ctx.R4;
                    r4_58 = 0u;
                    r4_59 = r4_57 + r4_58;
                    ctx.N = (int)r4_59 < 0;
                    ctx.Z = r4_59 == 0;
                    ctx.C = r4_59 < r4_57;
                    ctx.V = ((r4_57 ^ r4_59) & (r4_58 ^ r4_59)) >> 31 != 0;
                    ctx.R0 = r4_59;
                    ctx.R13 = ctx.R13 + 52u;
                    r13_3 = ctx.R13;
                    r13_4 = r13_3;
                    ctx.R4 = Memory.Read32(r13_4);
                    ctx.R5 = Memory.Read32(r13_4 + 4u);
                    ctx.R6 = Memory.Read32(r13_4 + 8u);
                    ctx.R7 = Memory.Read32(r13_4 + 12u);
                    r14 = Memory.Read32(r13_4 + 16u);
                    // The five loads get the same SequentialSaving adjustment as the prologue's
                    // stores. False is passed here where the prologue passed true.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 5, false);
                    ctx.R13 = r13_3 + 20u;
                    // Bit 0 of the popped address selects Thumb or ARM timing for the jump.
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
                    // Normal return: the popped address, with bit 0 cleared, equals the link
                    // address seen at entry.
                    if ((r14 & ~1u) == _retAddr)
                    {
                        goto L_Exit;
                    }
                    // A popped address that names one of these labels continues execution there
                    // with the registers just restored. Addresses not listed fall through to the
                    // loop condition and the range check below.
                    switch (r14 & ~1u)
                    {
                    case 33861210u:
                        goto L_0204AE58;
                    case 33861216u:
                        goto L_0204AE60;
                    case 33861222u:
                        goto L_0204AE68;
                    case 33861228u:
                        goto L_0204AE70;
                    case 33861234u:
                        goto L_0204AE78;
                    case 33861254u:
                        goto L_0204AE98;
                    case 33861322u:
                        goto L_0204AF18;
                    case 33861324u:
                        goto L_0204AF1C;
                    case 33861344u:
                        goto L_0204AF40;
                    case 33861414u:
                        goto L_0204AFE0;
                    case 33861416u:
                        goto L_0204AFE8;
                    case 33861422u:
                        goto L_0204AFF8;
                    case 33861430u:
                        goto L_0204B000;
                    case 33861442u:
                        goto L_0204B014;
                    case 33861454u:
                        goto L_0204B04C;
                    case 33861456u:
                        goto L_0204B054;
                    case 33861474u:
                        goto L_0204B070;
                    case 33861482u:
                        goto L_0204B084;
                    case 33861516u:
                        goto L_0204B11C;
                    case 33861532u:
                        goto L_0204B13C;
                    case 33861560u:
                        goto L_0204B1B0;
                    case 33861602u:
                        goto L_0204B234;
                    }
                }
                while ((r14 & ~1u) == 33861624u);
                // Subtracting 33861138 wraps any lower address to a large unsigned value, so only
                // 33861138 through 33861659 pass the check. Such an address that no label matched
                // throws JumpError. The entry address 33861136 lies below this range and goes to
                // IndirectJump like any outside address.
                if ((r14 & ~1u) - 33861138u < 522u)
                {
                    throw Recomp.JumpError("FUN_0204AE10", 33861628u, r14);
                }
                // IndirectJump runs the code at the popped address. TailJump then receives the R14
                // value captured before that jump, together with the masked link address from
                // entry.
                uint callerR14 = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, callerR14, _retAddr);
// CPSR bit 5, the Thumb state bit, is cleared by the mask and then set from bit 0 of the return
// address.
L_Exit:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 1u) << 5), 255);
            }
        }
    }
}
