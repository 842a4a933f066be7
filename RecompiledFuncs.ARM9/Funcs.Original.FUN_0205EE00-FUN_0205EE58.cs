/*
 * Two Thumb routines run on a shared RecompContext, charge Scheduler.Cycles for each block and
 * handle due events on entry. FUN_0205EE58 branches on R0. For 0xFFFFFFFF it passes a 24-byte
 * stack buffer and the halfword at 0x0219C078 + 30 to FUN_0205EE98, then hands the same buffer to
 * FUN_0205EE00. For any other R0 it stores R0, R1 and R2 into globals near 0x0219C0F8 and calls
 * FUN_0205ED48. FUN_0205EE00 turns the byte at offset 13 of its record into a pair capped at 5 and
 * passes it back to FUN_0205EE58, whose nested call therefore always takes the store path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using NTRModern;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /*
            FUN_0205ee00
            banked08_0205ed20
            */
            public static void FUN_0205EE00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205ee00);
                // slr holds the caller's return address with bit 0 cleared. The epilogue compares
                // the popped return address with it to tell an ordinary return from a jump
                // elsewhere.
                var slr = ctx.R14 & 0xFFFFFFFE;

                #region Resumption

                // When an unwound call chain is being resumed, control jumps straight to the label
                // that TakePendingResume accepts. The prologue is skipped, so the frame pushed on
                // the earlier run is not pushed a second time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205EE10)) goto L_0205ee10;
                    if (Recomp.TakePendingResume(0x0205EE12)) goto L_0205ee12;
                    if (Recomp.TakePendingResume(0x0205EE22)) goto L_0205ee22;
                    if (Recomp.TakePendingResume(0x0205EE28)) goto L_0205ee28;
                    if (Recomp.TakePendingResume(0x0205EE32)) goto L_0205ee32;
                    if (Recomp.TakePendingResume(0x0205EE36)) goto L_0205ee36;
                    if (Recomp.TakePendingResume(0x0205EE44)) goto L_0205ee44;
                    if (Recomp.TakePendingResume(0x0205EE4C)) goto L_0205ee4c;
                    if (Recomp.TakePendingResume(0x0205EE56)) goto L_0205ee56;
                }

                #endregion

                #region Block 1

                // Fetch cycles are added to Scheduler.Cycles first. Once the total reaches
                // Scheduler.NextEvent, pending events are handled before any guest register or
                // memory work.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee00, 6, true);
                Recomp.NoteBlock(ctx, 0x0205ee00);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205ee00);
                }
                // The prologue stores R4, R5, R6 and LR in 16 bytes below SP, lowest register at
                // the lowest address, then subtracts the sequential-access saving from the cycle
                // count.
                uint val_0 = ctx.R13;
                uint val_1 = val_0 - 16;
                Memory.Write32(val_1, ctx.R4);
                Memory.Write32(val_1 + 4, ctx.R5);
                Memory.Write32(val_1 + 8, ctx.R6);
                Memory.Write32(val_1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_1, 4, true);
                ctx.R13 = val_0 - 16;
                // R1 becomes ~1 = 0xFFFFFFFE and R2 takes the word at offset 20 of the record in
                // R0. Comparing the two decides which base the offset-13 byte is read from.
                ctx.R1 = 1;
                ctx.R2 = Word((ctx.R0 + 20));
                ctx.R1 = ~ctx.R1;
                uint val_2 = ctx.R2 - ctx.R1;
                ctx.Z = val_2 == 0;
                // When the word differs from 0xFFFFFFFE, the byte comes from the record itself.
                // When it matches, R1 is 0 and the read goes to address 0 + 13.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee10, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee00, 2, true);
                    ctx.R1 = 0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee12, true);
                    goto L_0205ee12;
                }

                #endregion

                #region Block 2

                L_0205ee10: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee00, 1, true);
                ctx.R1 = ctx.R0;

                #endregion

                #region Block 3

                L_0205ee12: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee00, 3, true);
                // The byte at offset 13 is split in two. Values below 5 go whole into R4 with R5 =
                // 0, while 5 and above give R4 = 5 and R5 = byte − 5. For example, byte 3 yields
                // (3, 0) and byte 7 yields (5, 2).
                ctx.R1 = Memory.Read8(ctx.R1 + 13);
                uint val_3 = ctx.R1;
                uint val_4 = 5;
                ctx.C = val_3 >= val_4;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee28, true);
                    goto L_0205ee28;
                }
                // The R2 test is repeated because the byte load overwrote R1. On a match R0 is
                // zeroed, so Block 4 rereads from address 13 just as Block 3 did.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee00, 4, true);
                ctx.R1 = 1;
                ctx.R1 = ~ctx.R1;
                uint val_5 = ctx.R2 - ctx.R1;
                ctx.Z = val_5 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee22, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 1, true);
                    ctx.R0 = 0;
                }

                #endregion

                #region Block 4

                L_0205ee22: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 3, true);
                // Below-5 path: the byte is read again through R0 into R4, and R5 is set to 0 as
                // the second half of the pair.
                ctx.R4 = Memory.Read8(ctx.R0 + 13);
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee36, true);
                goto L_0205ee36;

                #endregion

                #region Block 5

                L_0205ee28: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 4, true);
                // R1 = 5 − 7 wraps to 0xFFFFFFFE, the same value as before. This is again the R2
                // test that chooses between the record and address 0.
                ctx.R4 = 5;
                ctx.R1 = ctx.R4 - 7;
                uint val_6 = ctx.R2 - ctx.R1;
                ctx.Z = val_6 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee32, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 1, true);
                    ctx.R0 = 0;
                }

                #endregion

                #region Block 6

                L_0205ee32: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 2, true);
                ctx.R0 = Memory.Read8(ctx.R0 + 13);
                // R5 keeps the excess over 5, while R4 stays at 5 from Block 5.
                ctx.R5 = ctx.R0 - 5;

                #endregion

                #region Block 7

                L_0205ee36: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 2, true);
                // Only R4 == 2 goes on to the FUN_020C9E64 check; every other value goes straight
                // to Block 9. Because R4 == 2 arises only on the below-5 path, R5 is already 0
                // here.
                uint val_7 = 2;
                uint val_8 = ctx.R4 - val_7;
                ctx.Z = val_8 == 0;
                ctx.C = ctx.R4 >= val_7;
                ctx.V = (((ctx.R4 ^ val_7) & (ctx.R4 ^ val_8)) & 0x80000000) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee4c, true);
                    goto L_0205ee4c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee20, 3, true) + CPUTiming.FetchCycles(0x0205ee40, 2, true);
                // FUN_020C9E64 is called with R0 = 15 and R1 = 1. R6 = 1 is set beforehand for
                // Block 8 to copy into R4.
                ctx.R0 = 15;
                ctx.R1 = 1;
                uint val_9 = 1;
                ctx.N = (int)val_9 < 0;
                ctx.Z = val_9 == 0;
                ctx.R6 = val_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9e64, true);
                // R14 gets the return address with bit 0 set. PushActiveCall and PopActiveCall
                // bracket the call. If unwinding began inside it, this method returns unless
                // TryResumeAt accepts the address of the next label.
                ctx.R14 = 0x0205ee45;
                Recomp.PushActiveCall(0x0205ee44);
                Funcs.FUN_020C9E64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ee44)) return;

                #endregion

                #region Block 8

                // A zero result lowers R4 from 2 to 1 and clears R5. A nonzero result keeps the
                // pair (2, 0).
                L_0205ee44: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee40, 2, true);
                uint val_10 = ctx.R0;
                ctx.Z = val_10 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee4c, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee40, 2, true);
                    ctx.R4 = ctx.R6;
                    ctx.R5 = 0;
                }

                #endregion

                #region Block 9

                L_0205ee4c: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee40, 5, true);
                // FUN_0205EE58 is called with R0 = R4, R1 = R5 and R2 = 0; adding 0 only sets
                // flags. R4 is always a byte value, 5 or 1, so R0 never equals 0xFFFFFFFF, and the
                // callee takes its store path instead of calling back here.
                ctx.R0 = ctx.R4;
                uint val_11 = ctx.R5;
                uint val_12 = 0;
                uint val_13 = val_11 + val_12;
                ctx.C = val_13 < val_11;
                ctx.V = (((val_11 ^ val_13) & (val_12 ^ val_13)) & 0x80000000) != 0;
                ctx.R1 = val_13;
                uint val_14 = 0;
                ctx.N = (int)val_14 < 0;
                ctx.Z = val_14 == 0;
                ctx.R2 = val_14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee58, true);
                ctx.R14 = 0x0205ee57;
                Recomp.PushActiveCall(0x0205ee56);
                Funcs.FUN_0205EE58(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ee56)) return;

                #endregion

                #region Block 10

                L_0205ee56: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205ee40, 1, true);
                uint val_15 = ctx.R13;
                uint val_16 = val_15;
                // The epilogue restores R4–R6 and the return address from the 16-byte frame and
                // moves SP back up by 16.
                ctx.R4 = Memory.Read32(val_16);
                ctx.R5 = Memory.Read32(val_16 + 4);
                ctx.R6 = Memory.Read32(val_16 + 8);
                uint val_17 = Memory.Read32(val_16 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_16, 4, false);
                ctx.R13 = val_15 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_17, ( val_17 & 1 ) != 0);
                // A popped target other than slr that falls inside this method (0x0205EE02 up to
                // 0x0205EE57) either matches a block label or raises a jump error. A target
                // outside that range is run with IndirectJump and then handed to TailJump with the
                // saved R14 and slr.
                if ((val_17 & ~1u) != slr)
                {
                    switch (val_17 & ~1u)
                    {
                        case 0x0205ee10: goto L_0205ee10;
                        case 0x0205ee12: goto L_0205ee12;
                        case 0x0205ee22: goto L_0205ee22;
                        case 0x0205ee28: goto L_0205ee28;
                        case 0x0205ee32: goto L_0205ee32;
                        case 0x0205ee36: goto L_0205ee36;
                        case 0x0205ee4c: goto L_0205ee4c;
                    }
                    if ((val_17 & ~1u) - 0x0205ee02 < 86) throw Recomp.JumpError("FUN_0205EE00", 0x0205ee56, val_17);
                    /* WARNING: Treating indirect jump as call */
                    var val_18 = ctx.R14;
                    Recomp.IndirectJump(ctx, val_17);
                    Recomp.TailJump(ctx, val_18, slr);
                }
                // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (val_17 & 1) << 5, 0xff);
                #endregion
            }


            /*
            FUN_0205ee58
            banked08_0205ed20
            */
            public static void FUN_0205EE58(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205ee58);
                var slr = ctx.R14 & 0xFFFFFFFE;

                #region Resumption

                if (Recomp.HasPendingResume)
                {
                    // Resumption works as in FUN_0205EE00. The labels listed are the return points
                    // of the three calls below and Block 4, where the store path begins.
                    if (Recomp.TakePendingResume(0x0205EE70)) goto L_0205ee70;
                    if (Recomp.TakePendingResume(0x0205EE76)) goto L_0205ee76;
                    if (Recomp.TakePendingResume(0x0205EE78)) goto L_0205ee78;
                    if (Recomp.TakePendingResume(0x0205EE8A)) goto L_0205ee8a;
                }

                #endregion

                #region Block 1

                // This method's entry charges fetch cycles across two fetch groups, at 0x0205EE40
                // and 0x0205EE60, before the event check.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee40, 4, true) + CPUTiming.FetchCycles(0x0205ee60, 2, true);
                Recomp.NoteBlock(ctx, 0x0205ee58);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205ee58);
                }
                // R4 and LR are pushed as 8 bytes, then SP drops another 24 to make a local buffer
                // at the new SP. Block 5 undoes both in reverse order.
                uint val_0 = ctx.R13;
                uint val_1 = val_0 - 8;
                Memory.Write32(val_1, ctx.R4);
                Memory.Write32(val_1 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(val_1, 2, true);
                ctx.R13 = val_0 - 8;
                ctx.R13 = ctx.R13 - 24;
                // R3 = ~0 = 0xFFFFFFFF. An R0 equal to it selects the buffer path; any other value
                // jumps to the store path at Block 4.
                ctx.R3 = 0;
                ctx.R3 = ~ctx.R3;
                uint val_2 = ctx.R0;
                uint val_3 = ctx.R3;
                uint val_4 = val_2 - val_3;
                ctx.Z = val_4 == 0;
                ctx.C = val_2 >= val_3;
                ctx.V = (((val_2 ^ val_3) & (val_2 ^ val_4)) & 0x80000000) != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee78, true);
                    goto L_0205ee78;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee60, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ee90);
                // Buffer path: FUN_0205EE98 receives the buffer address in R0 and the halfword at
                // 0x0219C078 + 30 in R1. R4 holds the buffer address for use in Block 2.
                ctx.R1 = 0x0219c078;
                ctx.R4 = ctx.R13;
                ctx.R1 = Halfword((ctx.R1 + 30));
                uint val_5 = ctx.R4;
                uint val_6 = 0;
                uint val_7 = val_5 + val_6;
                ctx.N = (int)val_7 < 0;
                ctx.Z = val_7 == 0;
                ctx.C = val_7 < val_5;
                ctx.V = (((val_5 ^ val_7) & (val_6 ^ val_7)) & 0x80000000) != 0;
                ctx.R0 = val_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee98, true);
                ctx.R14 = 0x0205ee71;
                Recomp.PushActiveCall(0x0205ee70);
                Funcs.FUN_0205EE98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ee70)) return;

                #endregion

                #region Block 2

                L_0205ee70: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee60, 3, true);
                // The same buffer then goes to FUN_0205EE00 as its record, which reads the word at
                // offset 20 and the byte at offset 13. That call ends in a nested FUN_0205EE58 on
                // the store path, so this path also updates the globals.
                uint val_8 = ctx.R4;
                uint val_9 = 0;
                uint val_10 = val_8 + val_9;
                ctx.N = (int)val_10 < 0;
                ctx.Z = val_10 == 0;
                ctx.C = val_10 < val_8;
                ctx.V = (((val_8 ^ val_10) & (val_9 ^ val_10)) & 0x80000000) != 0;
                ctx.R0 = val_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee00, true);
                ctx.R14 = 0x0205ee77;
                Recomp.PushActiveCall(0x0205ee76);
                Funcs.FUN_0205EE00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ee76)) return;

                #endregion

                #region Block 3

                L_0205ee76: ;
                // After FUN_0205EE00 returns, the buffer path skips the stores and goes straight
                // to the shared epilogue.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee60, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ee8a, true);
                goto L_0205ee8a;

                #endregion

                #region Block 4

                L_0205ee78: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205ee60, 4, true) + CPUTiming.FetchCycles(0x0205ee80, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ee94);
                // Store path: R0 goes to 0x0219C0F8 + 4 and R1 to 0x0219C0F8. R2 goes to
                // 0x0219C078 + 124, which is 0x0219C0F4, the word just below.
                ctx.R3 = 0x0219c0f8;
                Memory.Write32(ctx.R3 + 4, ctx.R0);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205ee90);
                ctx.R0 = 0x0219c078;
                ctx.R1 = 0;
                Memory.Write32(ctx.R0 + 124, ctx.R2);
                // FUN_0205ED48 is then called with R0 = 1 and R1 = 0. The flags set on R0 come
                // from the immediate 1 and are unrelated to the stored values.
                uint val_11 = 1;
                ctx.N = (int)val_11 < 0;
                ctx.Z = val_11 == 0;
                ctx.R0 = val_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed48, true);
                ctx.R14 = 0x0205ee8b;
                Recomp.PushActiveCall(0x0205ee8a);
                Funcs.FUN_0205ED48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205ee8a)) return;

                #endregion

                #region Block 5

                L_0205ee8a: ;
                uint val_14;
                // Each pass frees the 24-byte buffer, pops R4 and the return address, and breaks
                // on an ordinary return to slr. A target of 0x0205EE78 re-enters the store path,
                // and 0x0205EE8A repeats the pop. Any other address from 0x0205EE5A up to
                // 0x0205EE97 raises a jump error, and one outside that range runs through
                // IndirectJump and TailJump.
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205ee80, 2, true);
                    ctx.R13 = ctx.R13 + 24;
                    uint val_12 = ctx.R13;
                    uint val_13 = val_12;
                    ctx.R4 = Memory.Read32(val_13);
                    val_14 = Memory.Read32(val_13 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(val_13, 2, false);
                    ctx.R13 = val_12 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val_14, ( val_14 & 1 ) != 0);
                    if ((val_14 & ~1u) == slr) break;
                    uint val_15 = val_14 & ~1u;
                    if (val_15 == 0x0205ee78) goto L_0205ee78;
                    if (val_15 != 0x0205ee8a)
                    {
                        if (val_15 - 0x0205ee5a < 62) throw Recomp.JumpError("FUN_0205EE58", 0x0205ee8c, val_14);
                        var val_16 = ctx.R14;
                        Recomp.IndirectJump(ctx, val_14);
                        Recomp.TailJump(ctx, val_16, slr);
                        break;
                    }
                }

                #endregion

                #region Block 6

                // Bit 5 of CPSR (the Thumb state bit) follows bit 0 of the return address on the
                // way out.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (val_14 & 1) << 5, 0xff);
                #endregion
            }
        }
    }
}
