/*
 * Works on the structure passed in R0 and does nothing unless its word at +40 points to a nonzero
 * halfword. It calls Funcs.FUN_020255F8 with the structure and keeps the result in R6. A zero
 * result leads to repeated calls to Funcs.FUN_020254FC while that halfword stays nonzero. A
 * nonzero result subtracts 0x1000 from the signed word at +36; then, while that word is not
 * positive and the halfword is nonzero, it calls FUN_020254FC and adds R6 to the word. Cycle
 * charging, event checks, resume entry and exit dispatch follow the same scheme as FUN_020255F8.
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
            /// FUN_02025668
            /// </summary>
            /// <remarks>
            /// Address range: 0x02025668 - 0x020256bc
            /// </remarks>
            public static void FUN_02025668(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02025668);
                // resumeBase is the entry link without its Thumb bit. Both exits compare the
                // popped return address against it.
                uint resumeBase = ctx.R14 & ~1u;
                // When a resume is pending, control jumps to the first label whose address
                // TakePendingResume accepts, and the prologue is skipped.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202567c))
                        goto Label_0x0202567c;
                    if (Recomp.TakePendingResume(0x02025690))
                        goto Label_0x02025690;
                    if (Recomp.TakePendingResume(0x02025696))
                        goto Label_0x02025696;
                    if (Recomp.TakePendingResume(0x0202569c))
                        goto Label_0x0202569c;
                    if (Recomp.TakePendingResume(0x020256ac))
                        goto Label_0x020256ac;
                    if (Recomp.TakePendingResume(0x020256b2))
                        goto Label_0x020256b2;
                    if (Recomp.TakePendingResume(0x020256ba))
                        goto Label_0x020256ba;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025660, 5, true);
                Recomp.NoteBlock(ctx, 0x02025668);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02025668);
                // stmdb r13!, {r4, r5, r6, r14}
                uint r13 = ctx.R13;
                // Pushes R4, R5, R6 and R14 as four words below R13, lowest address first.
                uint addr_0x02025668 = r13 - 16u;
                Memory.Write32(addr_0x02025668, ctx.R4);
                Memory.Write32(addr_0x02025668 + 4, ctx.R5);
                Memory.Write32(addr_0x02025668 + 8, ctx.R6);
                Memory.Write32(addr_0x02025668 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02025668, 4, true);
                ctx.R13 = r13 - 16u;
                // R5 keeps the structure pointer from here on, because R0 is overwritten by the
                // call results.
                ctx.R5 = ctx.R0;
                // A null pointer at +40 ends the routine at once through Label_0x020256ba, before
                // any halfword is read.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                uint r1 = ctx.R1;
                uint immValue = 0;
                uint rd = r1 - immValue;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
                ctx.C = r1 >= immValue;
                ctx.V = (int)((r1 ^ immValue) & (r1 ^ rd)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020256ba, true);
                    goto Label_0x020256ba;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025660, 3, true);
                // A zero halfword at that pointer also exits without making any call.
                ctx.R1 = Loads.Halfword(ctx.R1);
                uint r1_1 = ctx.R1;
                uint immValue_1 = 0;
                uint rd_1 = r1_1 - immValue_1;
                ctx.N = (int)rd_1 < 0;
                ctx.Z = rd_1 == 0u;
                ctx.C = r1_1 >= immValue_1;
                ctx.V = (int)((r1_1 ^ immValue_1) & (r1_1 ^ rd_1)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020256ba, true);
                    goto Label_0x020256ba;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025660, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020255f8, true);
                // The link 0x0202567d has bit 0 set to mark a Thumb return. After the call, an
                // unwinding state either resumes here through TryResumeAt or leaves this routine
                // by returning.
                ctx.R14 = 0x0202567d;
                Recomp.PushActiveCall(0x0202567c);
                Funcs.FUN_020255F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202567c))
                    return;
            Label_0x0202567c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025660, 2, true);
                // The result stays in R6 for the whole loop below. Zero selects the loop at
                // Label_0x020256b2, which only calls FUN_020254FC.
                uint r0 = ctx.R0;
                ctx.Z = r0 == 0u;
                ctx.R6 = r0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020256b2, true);
                    goto Label_0x020256b2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025680, 8, true);
                // Subtracts 1 << 12 = 0x1000 from the word at +36 and keeps R4 = R5 + 36 for the
                // later additions. For example, 0x800 becomes 0xFFFFF800, which is -0x800.
                ctx.R0 = 1u;
                ctx.R1 = Loads.Word(ctx.R5 + 36);
                ctx.R0 = ctx.R0 << 12;
                ctx.R4 = ctx.R5;
                ctx.R0 = ctx.R1 - ctx.R0;
                ctx.R4 = (ctx.R4 + 36);
                Memory.Write32(ctx.R5 + 36, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202569c, true);
                goto Label_0x0202569c;
            Label_0x02025690:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025680, 3, true);
                Recomp.NoteBlock(ctx, 0x02025690);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x02025690);
                // Passes the structure pointer to FUN_020254FC in R0; the add of zero only sets
                // flags. The call returns to Label_0x02025696.
                uint rn = ctx.R5;
                uint imm12 = 0;
                uint rd_3 = rn + imm12;
                ctx.N = (int)rd_3 < 0;
                ctx.Z = rd_3 == 0u;
                ctx.C = rd_3 < rn;
                ctx.V = (int)((rn ^ rd_3) & (imm12 ^ rd_3)) < 0;
                ctx.R0 = rd_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020254fc, true);
                ctx.R14 = 0x02025697;
                Recomp.PushActiveCall(0x02025696);
                Funcs.FUN_020254FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02025696))
                    return;
            Label_0x02025696:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025680, 3, true);
                // Adds R6 to the word at R4, then falls into the sign test. Continuing the example
                // with R6 = 0x600 and a nonzero halfword, -0x800 becomes -0x200, which triggers a
                // second call. That call brings the word to 0x400, and the routine exits.
                ctx.R0 = Loads.Word((ctx.R4 + 0));
                ctx.R0 = (ctx.R0 + ctx.R6);
                Memory.Write32(ctx.R4 + 0u, ctx.R0);
            Label_0x0202569c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025680, 2, true) + CPUTiming.FetchCycles(0x020256a0, 1, true);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                uint r0_1 = ctx.R0;
                uint immValue_3 = 0;
                uint rd_4 = r0_1 - immValue_3;
                ctx.N = (int)rd_4 < 0;
                ctx.Z = rd_4 == 0u;
                ctx.C = r0_1 >= immValue_3;
                ctx.V = (int)((r0_1 ^ immValue_3) & (r0_1 ^ rd_4)) < 0;
                // Comparing with zero always leaves V clear, so this branch is taken only for a
                // strictly positive signed value, and that ends the routine.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020256ba, true);
                    goto Label_0x020256ba;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020256a0, 4, true);
                ctx.R0 = Loads.Word((ctx.R5 + 40));
                // Re-reads the pointer at +40 and its halfword on every pass. A nonzero halfword
                // runs another call, while zero falls into the return below.
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint r0_2 = ctx.R0;
                uint immValue_4 = 0;
                uint rd_5 = r0_2 - immValue_4;
                ctx.N = (int)rd_5 < 0;
                ctx.Z = rd_5 == 0u;
                ctx.C = r0_2 >= immValue_4;
                ctx.V = (int)((r0_2 ^ immValue_4) & (r0_2 ^ rd_5)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025690, true);
                    goto Label_0x02025690;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020256a0, 1, true);
                // ldmia r13!, {r4, r5, r6, r14}
                uint addr_0x020256aa = ctx.R13;
                // The return path for a zero halfword pops the four saved words. It returns to the
                // entry link, or dispatches any other popped address the same way as the shared
                // exit.
                uint r13_1 = addr_0x020256aa;
                ctx.R4 = Memory.Read32(r13_1);
                ctx.R5 = Memory.Read32((r13_1 + 4));
                ctx.R6 = Memory.Read32((r13_1 + 8));
                uint r14 = Memory.Read32((r13_1 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, false);
                ctx.R13 = (addr_0x020256aa + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0);
                if ((r14 & ~1u) != resumeBase)
                {
                    switch (r14 & ~1u)
                    {
                        case 0x02025690: goto Label_0x02025690;
                        case 0x0202569c: goto Label_0x0202569c;
                        case 0x020256ac: goto Label_0x020256ac;
                        case 0x020256b2: goto Label_0x020256b2;
                        case 0x020256ba: goto Label_0x020256ba;
                    }
                    // An address inside this routine that matches no label raises a jump error.
                    if ((r14 & ~1u) >= 0x0202566a && (r14 & ~1u) < 0x020256bc)
                        throw Recomp.JumpError("FUN_02025668", 0x020256aa, r14);
                    uint __returnAddr14 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14);
                    Recomp.TailJump(ctx, __returnAddr14, resumeBase);
                }
                // Set the CPSR T bit (bit 5) from bit 0 of the return address before returning.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 1u) << 5), 255);
                return;
            Label_0x020256ac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020256a0, 3, true);
                Recomp.NoteBlock(ctx, 0x020256ac);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020256ac);
                // This loop serves a zero R6. It passes the structure to FUN_020254FC and checks
                // the halfword again afterwards, so the calls continue while the halfword stays
                // nonzero.
                uint r5 = ctx.R5;
                uint imm12_1 = 0;
                uint rd_6 = r5 + imm12_1;
                ctx.N = (int)rd_6 < 0;
                ctx.Z = rd_6 == 0u;
                ctx.C = rd_6 < r5;
                ctx.V = (int)((r5 ^ rd_6) & (imm12_1 ^ rd_6)) < 0;
                ctx.R0 = rd_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020254fc, true);
                ctx.R14 = 0x020256b3;
                Recomp.PushActiveCall(0x020256b2);
                Funcs.FUN_020254FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020256b2))
                    return;
            Label_0x020256b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020256a0, 4, true);
                // This check is also where Label_0x0202567c enters the loop, so a halfword that is
                // already zero at that point makes no call.
                ctx.R0 = Loads.Word((ctx.R5 + 40));
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint r0_3 = ctx.R0;
                uint immValue_5 = 0;
                uint rd_7 = r0_3 - immValue_5;
                ctx.N = (int)rd_7 < 0;
                ctx.Z = rd_7 == 0u;
                ctx.C = r0_3 >= immValue_5;
                ctx.V = (int)((r0_3 ^ immValue_5) & (r0_3 ^ rd_7)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020256ac, true);
                    goto Label_0x020256ac;
                }
            Label_0x020256ba:
                uint r14_1;
                do
                {
                    // The shared exit pops R4, R5, R6 and the saved return address into r14_1,
                    // which leaves ctx.R14 untouched.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020256a0, 1, true);
                    // ldmia r13!, {r4, r5, r6, r14}
                    uint r13_2 = ctx.R13;
                    uint addr_0x020256ba = r13_2;
                    ctx.R4 = Memory.Read32(addr_0x020256ba);
                    ctx.R5 = Memory.Read32((addr_0x020256ba + 4));
                    ctx.R6 = Memory.Read32((addr_0x020256ba + 8));
                    r14_1 = Memory.Read32((addr_0x020256ba + 12));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020256ba, 4, false);
                    ctx.R13 = (r13_2 + 16u);
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
                    // Returning to the entry link ends the call. Any other address goes to a
                    // matching label, or, when it lies outside this routine, through IndirectJump
                    // and TailJump.
                    if ((r14_1 & ~1u) == resumeBase)
                        break;
                    switch (r14_1 & ~1u)
                    {
                        case 0x02025690: goto Label_0x02025690;
                        case 0x0202569c: goto Label_0x0202569c;
                        case 0x020256ac: goto Label_0x020256ac;
                        case 0x020256b2: goto Label_0x020256b2;
                        case 0x020256ba: goto Label_0x020256ba;
                        default:
                            // An address inside the routine's range that matches no label raises a
                            // jump error.
                            if ((r14_1 & ~1u) >= 0x0202566a && (r14_1 & ~1u) < 0x020256bc)
                                throw Recomp.JumpError("FUN_02025668", 0x020256ba, r14_1);
                            uint __returnAddr14 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_1);
                            Recomp.TailJump(ctx, __returnAddr14, resumeBase);
                            break;
                    }
                } while (false);
                // Set the CPSR T bit (bit 5) from bit 0 of the return address, so an odd link
                // returns in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14_1 & 1u) << 5), 255);
            }
        }
    }
}
