/*
 * The code emulates a Thumb routine that turns R0 into an argument for FUN_020185E8, calls it
 * twice with R1 = 9, and stores results in the words at 0x021A47F0+40 and +48. A signed R0 of 20
 * or more picks a halfword from the table at 0x0219F7E4. A smaller R0 other than -1 picks a signed
 * byte at offset 591 of a 598-byte record at 0x021A1B8C. R0 = -1 returns without storing anything.
 * R4-R6 and LR are pushed on entry and popped at exit, and the popped return address decides
 * between returning, jumping inside the function, and leaving through IndirectJump. Every step
 * adds cycles to the scheduler, and labels L0-L5 are the points where an unwind can resume.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {

            public static void FUN_02078BA8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02078BA8);
                // Bit 0 of LR only carries Thumb state, so it is cleared here. Both exits compare
                // the popped return address against this value to tell a normal return from a
                // redirected one.
                uint savedLinkRegister = ctx.R14 & 0xFFFFFFFEu;

                // While an unwind is being replayed, each label address is offered to
                // TakePendingResume in turn, and the first match jumps there. 0x02078BBE, BCA, BEA
                // and BF8 follow the four calls, while 0x02078BCE and 0x02078BFA are the L2 and L5
                // branch targets.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BBE)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BCA)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BCE)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BEA)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BF8)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078BFA)) goto L5;
                }

                // The entry block's fetch cost is charged first. If the total reaches NextEvent,
                // events are handled before any register or memory is touched.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BA0, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078BA8);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078BA8);
                // This models PUSH {R4-R6, LR}: four words go to SP-16 through SP-4 in register
                // order, with LR highest. SP moves down only after the stores, and the epilogues
                // read the same layout back.
                uint sp28 = ctx.R13;
                uint sp14 = sp28 - 16u;

                NTRModern.ARM9.Memory.Write32(sp14 + 0u, ctx.R4);

                NTRModern.ARM9.Memory.Write32(sp14 + 4u, ctx.R5);

                NTRModern.ARM9.Memory.Write32(sp14 + 8u, ctx.R6);

                NTRModern.ARM9.Memory.Write32(sp14 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp14, 4, true);

                ctx.R13 = sp28 - 16u;
                // This is a signed compare of R0 with 20, where N != V is the signed less-than
                // test and holds even on overflow. Example: R0 = 3 gives N=1, V=0 and goes to L2.
                // R0 = 0x80000000 gives 0x7FFFFFEC with N=0, V=1 and also goes to L2.
                uint op1_14 = ctx.R0;

                uint op2_14 = 20u;

                uint result_14 = op1_14 - op2_14;
                ctx.N = (int)result_14 < 0;
                ctx.V = (int)((op1_14 ^ op2_14) & (op1_14 ^ result_14)) < 0;

                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078BCE, true);
                    goto L2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BA0, 8, true);
                // From here on R0 is at least 20, so R0-20 doubled is a byte offset into halfwords
                // at 0x0219F7E4. Example: R0 = 25 gives offset 10 and reads 0x0219F7EE.
                ctx.R0 = ctx.R0 - 20u;

                ctx.R1 = ctx.R0 << 1;

                // The table address is charged as a word read at 0x02078BFC.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078BFC);
                ctx.R0 = 0x0219F7E4u;

                ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);

                ctx.R1 = 9u;

                // Adding 0 copies R5 to R0 with ADDS flags: C and V always end false, while N and
                // Z follow R5. The halfword stays in R5 so the second call can get it again.
                uint op1_27 = ctx.R5;

                uint op2_27 = 0u;

                uint result_27 = op1_27 + op2_27;
                ctx.N = (int)result_27 < 0;
                ctx.Z = result_27 == 0;
                ctx.C = result_27 < op1_27;
                ctx.V = (int)((op1_27 ^ result_27) & (op2_27 ^ result_27)) < 0;
                ctx.R0 = result_27;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                // LR is set to the resume address with bit 0 set. If an unwind is under way and
                // TryResumeAt rejects 0x02078BBE, the function returns at once with its stack
                // frame still pushed.
                ctx.R14 = 0x02078BBFu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078BBE);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078BBEu)) return;
            L0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BA0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BC0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C00);
                // R4 is loaded with the base of the two result words, used here and at L1. The
                // first call's R0 goes to +40.
                ctx.R4 = 0x021A47F0u;
                ctx.R1 = 9u;

                NTRModern.ARM9.Memory.Write32(ctx.R4 + 40u, ctx.R0);

                // The second call gets the same halfword from R5 and again R1 = 9.
                uint op1_44 = ctx.R5;

                uint op2_44 = 0u;

                uint result_44 = op1_44 + op2_44;
                ctx.N = (int)result_44 < 0;
                ctx.Z = result_44 == 0;
                ctx.C = result_44 < op1_44;
                ctx.V = (int)((op1_44 ^ result_44) & (op2_44 ^ result_44)) < 0;
                ctx.R0 = result_44;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                ctx.R14 = 0x02078BCBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078BCA);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078BCAu)) return;
            L1:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BC0, 2, true);
                // What the second call leaves in R1, not R0, is stored at 0x021A47F0+48.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 48u, ctx.R1);
                // This models POP {R4-R6, PC}: the three registers come back from the frame, the
                // fourth word is the return address, and SP rises by 16.
                uint sp30 = ctx.R13;
                uint sp15 = sp30;

                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp15 + 0);

                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp15 + 4);

                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp15 + 8);
                uint regularPC1 = NTRModern.ARM9.Memory.Read32(sp15 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp15, 4, false);
                ctx.R13 = sp30 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(regularPC1, (regularPC1 & 1) != 0u);
                // A popped address equal to the entry LR is a plain return. Otherwise 0x02078BCE
                // and 0x02078BFA continue at L2 and L5, and every other address falls to the range
                // check below.
                if ((regularPC1 & 0xFFFFFFFEu) != savedLinkRegister)
                {
                    uint targetAddress = regularPC1 & 0xFFFFFFFEu;

                    switch (targetAddress)
                    {
                        case 0x02078BCEu: goto L2;
                        case 0x02078BFAu: goto L5;
                        default:
                            // The unsigned subtraction covers 0x02078BAA through 0x02078C0B, and
                            // such addresses throw. Example: 0x02078BC0 gives 22, below 98, and
                            // throws, while 0x02078C0C gives 98 and leaves through IndirectJump
                            // and TailJump. Addresses below 0x02078BAA wrap to large values and
                            // also leave that way.
                            if ((regularPC1 & 0xFFFFFFFEu) - 0x02078BAA < 98u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078BA8", 0x02078BCCu, regularPC1);
                            uint targetLR1 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, regularPC1);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, targetLR1, savedLinkRegister);
                            break;
                    }
                }
                // Only the low byte of CPSR is written. Bit 5, the Thumb state bit, is taken from
                // bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((regularPC1 & 1u) << 5), 0xFFu);
                return;
            L2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BC0, 4, true);

                // R0 is signed below 20 here. R1 becomes 0xFFFFFFFF, and if R0 equals it (-1),
                // control goes straight to L5, leaving both result words as they were.
                ctx.R1 = 0u;

                ctx.R1 = ~ctx.R1;

                uint op1_67 = ctx.R0;

                uint op2_67 = ctx.R1;

                uint result_67 = op1_67 - op2_67;
                ctx.N = (int)result_67 < 0;
                ctx.Z = result_67 == 0;
                ctx.C = op1_67 >= op2_67;
                ctx.V = (int)((op1_67 ^ op2_67) & (op1_67 ^ result_67)) < 0;

                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078BFA, true);
                    goto L5;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BC0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BE0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C04);
                // R0 indexes 598-byte records at 0x021A1B8C, and the product wraps to 32 bits.
                // Example: R0 = 2 gives R5 = 0x021A1B8C + 1196 = 0x021A2038.
                ctx.R4 = 598u;

                ctx.R1 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C08);
                ctx.R2 = 0x021A1B8Cu;

                uint op1_87 = ctx.R4;

                uint op2_87 = ctx.R1;

                uint result_87 = op1_87 * op2_87;

                ctx.R1 = result_87;

                ctx.R5 = ctx.R2 + ctx.R1;

                // 598 - 7 = 591, so the argument is the sign-extended byte at offset 591 of the
                // record, 0x021A2287 in the example. A stored 0xFF becomes 0xFFFFFFFF.
                uint op1_88 = ctx.R4;

                uint op2_88 = 7u;

                uint result_88 = op1_88 - op2_88;

                ctx.C = op1_88 >= op2_88;
                ctx.V = (int)((op1_88 ^ op2_88) & (op1_88 ^ result_88)) < 0;

                ctx.R0 = result_88;

                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);

                // MOVS R1, #9 sets only N and Z, both false here. C and V keep what the
                // subtraction left.
                uint op1_89 = 9u;
                ctx.N = (int)op1_89 < 0;
                ctx.Z = op1_89 == 0;

                ctx.R1 = op1_89;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                ctx.R14 = 0x02078BEBu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078BEA);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078BEAu)) return;
            L3:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BE0, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078C00);
                // These are the same target words as in the first path. R6 holds their base for
                // this store and for the one at L4.
                ctx.R6 = 0x021A47F0u;
                ctx.R1 = 9u;

                NTRModern.ARM9.Memory.Write32(ctx.R6 + 40u, ctx.R0);

                // If the call returned R4 and R5 unchanged, R4 - 7 is 591 again and the second
                // call gets the same byte as the first.
                uint op1_96 = ctx.R4;

                uint op2_96 = 7u;

                uint result_96 = op1_96 - op2_96;
                ctx.N = (int)result_96 < 0;
                ctx.Z = result_96 == 0;
                ctx.C = op1_96 >= op2_96;
                ctx.V = (int)((op1_96 ^ op2_96) & (op1_96 ^ result_96)) < 0;
                ctx.R0 = result_96;

                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185E8, false);

                ctx.R14 = 0x02078BF9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078BF8);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078BF8u)) return;
            L4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BE0, 1, true);

                // As at L1, the second call's R1 goes to +48, and control falls into the shared
                // epilogue.
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 48u, ctx.R1);
            L5:
                do
                {
                    // The body runs once and ends in break. A popped address of 0x02078BFA jumps
                    // back to L5 and runs the epilogue again against the frame now at SP.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078BE0, 1, true);
                    uint sp31 = ctx.R13;
                    uint sp16 = sp31;

                    ctx.R4 = NTRModern.ARM9.Memory.Read32(sp16 + 0);

                    ctx.R5 = NTRModern.ARM9.Memory.Read32(sp16 + 4);

                    ctx.R6 = NTRModern.ARM9.Memory.Read32(sp16 + 8);
                    uint regularPC2 = NTRModern.ARM9.Memory.Read32(sp16 + 12);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp16, 4, false);
                    ctx.R13 = sp31 + 16u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(regularPC2, (regularPC2 & 1) != 0u);
                    // This is the same dispatch as after L1. The only difference is that JumpError
                    // reports 0x02078BFA as the site.
                    if ((regularPC2 & 0xFFFFFFFEu) != savedLinkRegister)
                    {
                        uint targetAddress = regularPC2 & 0xFFFFFFFEu;

                        switch (targetAddress)
                        {
                            case 0x02078BCEu: goto L2;
                            case 0x02078BFAu: goto L5;
                            default:
                                break;
                        }
                        if ((regularPC2 & 0xFFFFFFFEu) - 0x02078BAA < 98u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078BA8", 0x02078BFAu, regularPC2);
                        uint targetLR0 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, regularPC2);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, targetLR0, savedLinkRegister);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((regularPC2 & 1u) << 5), 0xFFu);
                    break;
                } while (true);
            }

        }
    }
}
