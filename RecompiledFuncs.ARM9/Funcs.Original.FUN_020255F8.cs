/*
 * Copies five words from the table at 0x020e2ad0 into a 20-byte stack area. If the byte at R0+34
 * is zero, it returns 0 in R0. Otherwise it clamps the byte at 0x0219f7c3 into the range spanned
 * by the bytes at 0x020faab4 and 0x020faab5, stores the result back and returns the copied word
 * that result indexes. Registers and flags live in ctx, and each block adds its costs to
 * Scheduler.Cycles and services events once NextEvent is reached. A pending resume can enter at a
 * label, and the shared exit either returns to the entry link or dispatches the popped address.
 */
using System.Runtime.CompilerServices;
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
            /// FUN_020255F8
            /// </summary>
            /// <remarks>
            /// Address range: 0x020255f8 - 0x02025668
            /// </remarks>
            public static void FUN_020255F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020255f8);
                // resumeBase is the entry link with its Thumb bit cleared. The exit compares the
                // popped return address against it to choose between a plain return and a dispatch
                // to a label.
                uint resumeBase = ctx.R14 & ~1u;
                // When a resume is pending, control jumps to the first label whose address
                // TakePendingResume accepts and skips the prologue. If none accepts, the normal
                // entry path runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02025604))
                        goto Label_0x02025604;
                    if (Recomp.TakePendingResume(0x02025632))
                        goto Label_0x02025632;
                    if (Recomp.TakePendingResume(0x02025636))
                        goto Label_0x02025636;
                    if (Recomp.TakePendingResume(0x02025640))
                        goto Label_0x02025640;
                    if (Recomp.TakePendingResume(0x02025644))
                        goto Label_0x02025644;
                    if (Recomp.TakePendingResume(0x02025646))
                        goto Label_0x02025646;
                    if (Recomp.TakePendingResume(0x02025654))
                        goto Label_0x02025654;
                    if (Recomp.TakePendingResume(0x02025656))
                        goto Label_0x02025656;
                }
                // Charges the fetch cost of the entry block. Once the total reaches NextEvent,
                // pending events are serviced before any register or memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020255e0, 4, true) + CPUTiming.FetchCycles(0x02025600, 2, true);
                Recomp.NoteBlock(ctx, 0x020255f8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020255f8);
                // stmdb r13!, {r4, r5, r14}
                uint r13 = ctx.R13;
                // Pushes R4, R5 and R14 as three words below R13, lowest address first. The saving
                // from the sequential burst is then subtracted from the charged cycles.
                uint addr_0x020255f8 = r13 - 12u;
                Memory.Write32(addr_0x020255f8, ctx.R4);
                Memory.Write32(addr_0x020255f8 + 4, ctx.R5);
                Memory.Write32(addr_0x020255f8 + 8, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020255f8, 3, true);
                ctx.R13 = r13 - 12u;
                // Reserves a further 20 bytes as a local area of five words. The copy below fills
                // it, and the clamped byte indexes it at the end.
                ctx.R13 = ctx.R13 - 20u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202565c);
                ctx.R4 = 0x020e2ad0;
                ctx.R5 = ctx.R0;
                ctx.R3 = ctx.R13;
                // R4 is the source pointer, R3 the destination at the new stack top, and R2 the
                // number of two-word passes.
                ctx.R2 = 2;
            // Each pass copies two words and advances both pointers by 8. With R2 = 2 the body
            // runs twice and copies 16 bytes.
            Label_0x02025604:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02025600, 4, true);
                Recomp.NoteBlock(ctx, 0x02025604);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02025604);
                // ldmia r4!, {r0, r1}
                uint addr_0x02025604 = ctx.R4;
                uint r4 = addr_0x02025604;
                ctx.R0 = Memory.Read32(r4);
                ctx.R1 = Memory.Read32((r4 + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r4, 2, false);
                ctx.R4 = (addr_0x02025604 + 8u);
                // stmia r3!, {r0, r1}
                uint addr_0x02025604_1 = ctx.R3;
                uint r3 = addr_0x02025604_1;
                Memory.Write32(r3, ctx.R0);
                Memory.Write32((r3 + 4), ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r3, 2, true);
                ctx.R3 = (addr_0x02025604_1 + 8u);
                // The decrement sets only Z, and the loop repeats until R2 reaches zero.
                uint r2 = ctx.R2 - 1;
                ctx.Z = r2 == 0u;
                ctx.R2 = r2;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025604, true);
                    goto Label_0x02025604;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025600, 6, true);
                // After the loop R4 points 16 bytes past the table start. This fifth word
                // therefore lands at offset 16 of the local area and completes its 20 bytes.
                ctx.R0 = Loads.Word((ctx.R4 + 0));
                ctx.R5 = (ctx.R5 + 34);
                Memory.Write32(ctx.R3 + 0u, ctx.R0);
                // R5 now holds R0+34. A zero byte there skips the clamp and returns 0 through
                // Label_0x02025654.
                ctx.R0 = Memory.Read8(ctx.R5 + 0u);
                uint r3_1 = ctx.R0;
                uint immValue = 0;
                uint rd = r3_1 - immValue;
                ctx.Z = rd == 0u;
                ctx.C = r3_1 >= immValue;
                ctx.V = (int)((r3_1 ^ immValue) & (r3_1 ^ rd)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025654, true);
                    goto Label_0x02025654;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025600, 4, true) + CPUTiming.FetchCycles(0x02025620, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025660);
                ctx.R0 = 0x020faab4;
                // R2 and R0 take the byte at 0x020faab4, and R3 and R1 take the byte after it.
                // Their order decides which branch treats which byte as the lower bound.
                ctx.R2 = Memory.Read8(ctx.R0 + 0u);
                ctx.R3 = Memory.Read8(ctx.R0 + 1u);
                ctx.R1 = Memory.Read8(ctx.R0 + 1u);
                ctx.R0 = Memory.Read8(ctx.R0 + 0u);
                uint r1 = ctx.R1;
                uint r0 = ctx.R0;
                ctx.C = r1 >= r0;
                // When the second byte is not below the first, the clamp runs at Label_0x02025636
                // with the first byte as the lower bound.
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025636, true);
                    goto Label_0x02025636;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025620, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025664);
                // Here the first byte is the greater one, so the value at 0x0219f7c3 is clamped
                // into [second, first]. A value below the second byte goes to Label_0x02025646
                // with R3 still holding the second byte.
                ctx.R0 = 0x0219f7c2;
                ctx.R0 = Memory.Read8(ctx.R0 + 1u);
                uint r0_1 = ctx.R0;
                uint r3_2 = ctx.R3;
                uint rd_1 = r0_1 - r3_2;
                ctx.C = r0_1 >= r3_2;
                ctx.V = (int)((r0_1 ^ r3_2) & (r0_1 ^ rd_1)) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025646, true);
                    goto Label_0x02025646;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025620, 2, true);
                uint r0_2 = ctx.R0;
                uint r2_1 = ctx.R2;
                uint rd_2 = r0_2 - r2_1;
                ctx.Z = rd_2 == 0u;
                ctx.C = r0_2 >= r2_1;
                // A value at or below the first byte is kept as it is via Label_0x02025644. Only a
                // larger value falls through and takes the first byte. Example: with bounds 3 and
                // 0 and a value of 7, it falls through and R3 becomes 3.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025644, true);
                    goto Label_0x02025644;
                }
            Label_0x02025632:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025620, 2, true);
                Recomp.NoteBlock(ctx, 0x02025632);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02025632);
                // Copies R2, which is the chosen bound on both paths that reach here, into R3. The
                // add of zero only updates V.
                uint rn = ctx.R2;
                uint immValue_1 = 0;
                uint rd_3 = rn + immValue_1;
                ctx.V = (int)((rn ^ rd_3) & (immValue_1 ^ rd_3)) < 0;
                ctx.R3 = rd_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025646, true);
                goto Label_0x02025646;
            // Handles bounds in the other order. A value below the first byte in R2 is raised to
            // it through Label_0x02025632; otherwise it is compared with the second byte.
            Label_0x02025636:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025620, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025664);
                ctx.R0 = 0x0219f7c2;
                ctx.R0 = Memory.Read8(ctx.R0 + 1u);
                uint r0_3 = ctx.R0;
                uint r2_2 = ctx.R2;
                ctx.C = r0_3 >= r2_2;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025640, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02025620, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025632, true);
                    goto Label_0x02025632;
                }
            Label_0x02025640:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025640, 2, true);
                uint r0_4 = ctx.R0;
                uint r3_3 = ctx.R3;
                uint rd_4 = r0_4 - r3_3;
                ctx.Z = rd_4 == 0u;
                ctx.C = r0_4 >= r3_3;
                ctx.V = (int)((r0_4 ^ r3_3) & (r0_4 ^ rd_4)) < 0;
                // A value greater than R3, the upper bound, leaves R3 as the result. An equal or
                // smaller value falls into Label_0x02025644 and is used unchanged.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025646, true);
                    goto Label_0x02025646;
                }
            Label_0x02025644:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025640, 1, true);
                uint r0_5 = ctx.R0;
                uint immValue_2 = 0;
                uint rd_5 = r0_5 + immValue_2;
                ctx.V = (int)((r0_5 ^ rd_5) & (immValue_2 ^ rd_5)) < 0;
                // R3 takes the unclamped value from R0.
                ctx.R3 = rd_5;
            Label_0x02025646:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025640, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025664);
                ctx.R0 = 0x0219f7c2;
                // Stores the clamped byte, reads it back and shifts it left by 2 to index the
                // local area. For example, a stored 3 loads the word at R13+12, the fourth copied
                // word, as the return value in R0.
                Memory.Write8(ctx.R0 + 1u, (byte)ctx.R3);
                ctx.R0 = Memory.Read8(ctx.R0 + 1u);
                uint r0_6 = ctx.R0 << 2;
                ctx.N = (int)r0_6 < 0;
                ctx.Z = r0_6 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R1 = r0_6;
                ctx.R0 = Loads.Word((ctx.R13 + ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025656, true);
                goto Label_0x02025656;
            Label_0x02025654:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025640, 1, true);
                // Returns 0 in R0, clearing N and setting Z.
                uint imm14 = 0;
                ctx.N = (int)imm14 < 0;
                ctx.Z = imm14 == 0u;
                ctx.R0 = imm14;
            Label_0x02025656:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02025640, 2, true);
                    // The shared exit first frees the 20-byte area, then pops R4, R5 and the
                    // return address saved by the prologue.
                    ctx.R13 = (ctx.R13 + 20);
                    // ldmia r13!, {r4, r5, r14}
                    uint addr_0x02025656 = ctx.R13;
                    uint r13_1 = addr_0x02025656;
                    ctx.R4 = Memory.Read32(r13_1);
                    ctx.R5 = Memory.Read32((r13_1 + 4));
                    uint r14 = Memory.Read32((r13_1 + 8));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 3, false);
                    ctx.R13 = (addr_0x02025656 + 12u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0);
                    // Returning to the entry link ends the call. Any other address goes to a
                    // matching label, or, when it lies outside this routine, through IndirectJump
                    // and TailJump.
                    if ((r14 & ~1u) == resumeBase)
                        break;
                    switch (r14 & ~1u)
                    {
                        case 0x02025604: goto Label_0x02025604;
                        case 0x02025632: goto Label_0x02025632;
                        case 0x02025636: goto Label_0x02025636;
                        case 0x02025640: goto Label_0x02025640;
                        case 0x02025644: goto Label_0x02025644;
                        case 0x02025646: goto Label_0x02025646;
                        case 0x02025654: goto Label_0x02025654;
                        case 0x02025656: goto Label_0x02025656;
                        default:
                            // An address inside this routine that matches no label has no place to
                            // resume, so it raises a jump error.
                            if ((r14 & ~1u) >= 0x020255fa && (r14 & ~1u) < 0x02025668)
                                throw Recomp.JumpError("FUN_020255F8", 0x02025658, r14);
                            uint __returnAddr14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14);
                            Recomp.TailJump(ctx, __returnAddr14, resumeBase);
                            break;
                    }
                } while (false);
                // Sets the CPSR T bit (bit 5) from bit 0 of ctx.R14 and keeps every other CPSR bit
                // as it was.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
