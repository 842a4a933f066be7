/*
 * Walks four slot indices (R4 = 0 to 3) and, for each one, reads a signed byte from the table at
 * 0x0219F7F4. A negative byte empties the slot's 20-byte entry in the table at 0x0219C338. For
 * each of the entry's first four words that is non-zero, it calls through the object's function
 * table and then writes zero. A zero or positive byte picks a 0x70-byte record at 0x021A0BCC. That
 * record's byte at offset 13, kept in R7, steers a series of calls that fill a stack buffer and
 * produce four new words for the entry; each word it replaces is released the same way once the
 * new one is stored. Registers R4 to R7 and eight stack slots carry state across the many calls. A
 * resume table at entry and a checked epilogue let the runtime re-enter mid-function or redirect
 * the return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

// ReSharper disable RedundantAssignment
#pragma warning disable CS0219
#pragma warning disable CS0168
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8625
#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS1717

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs one call of the routine at 0x02060100 on the shared register context. It reads R13
        /// as the stack pointer and R14 as the return address, and it returns to C# either through
        /// the checked epilogue or early, when an unwind is not resumed here.
        /// </summary>
        public static void FUN_02060100(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02060100u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell a plain return from a redirected one. Example: R14 =
            // 0x0203ABCD gives 0x0203ABCC.
            uint __tailJumpTo = ctx.R14 & 0xFFFFFFFEu;

            // When the runtime is resuming an interrupted call, execution jumps straight to the
            // matching block. Many of the listed addresses are the return points of calls made
            // below, and the rest are branch targets inside this function.
            if (Recomp.HasPendingResume)
            {
                // Checks run in address order and the first one that TakePendingResume accepts
                // wins. If none is accepted, control falls through to the normal entry block, as
                // in a fresh call.
                if (Recomp.TakePendingResume(0x02060110u))
                {
                    goto L_02060110;
                }

                if (Recomp.TakePendingResume(0x0206011Au))
                {
                    goto L_0206011a;
                }

                if (Recomp.TakePendingResume(0x02060132u))
                {
                    goto L_02060132;
                }

                if (Recomp.TakePendingResume(0x02060134u))
                {
                    goto L_02060134;
                }

                if (Recomp.TakePendingResume(0x0206013Cu))
                {
                    goto L_0206013c;
                }

                if (Recomp.TakePendingResume(0x02060144u))
                {
                    goto L_02060144;
                }

                if (Recomp.TakePendingResume(0x02060150u))
                {
                    goto L_02060150;
                }

                if (Recomp.TakePendingResume(0x02060164u))
                {
                    goto L_02060164;
                }

                if (Recomp.TakePendingResume(0x0206016Eu))
                {
                    goto L_0206016e;
                }

                if (Recomp.TakePendingResume(0x02060180u))
                {
                    goto L_02060180;
                }

                if (Recomp.TakePendingResume(0x0206018Au))
                {
                    goto L_0206018a;
                }

                if (Recomp.TakePendingResume(0x02060192u))
                {
                    goto L_02060192;
                }

                if (Recomp.TakePendingResume(0x0206019Eu))
                {
                    goto L_0206019e;
                }

                if (Recomp.TakePendingResume(0x020601B4u))
                {
                    goto L_020601b4;
                }

                if (Recomp.TakePendingResume(0x020601BEu))
                {
                    goto L_020601be;
                }

                if (Recomp.TakePendingResume(0x020601CCu))
                {
                    goto L_020601cc;
                }

                if (Recomp.TakePendingResume(0x020601D6u))
                {
                    goto L_020601d6;
                }

                if (Recomp.TakePendingResume(0x020601DEu))
                {
                    goto L_020601de;
                }

                if (Recomp.TakePendingResume(0x020601EAu))
                {
                    goto L_020601ea;
                }

                if (Recomp.TakePendingResume(0x020601F6u))
                {
                    goto L_020601f6;
                }

                if (Recomp.TakePendingResume(0x02060200u))
                {
                    goto L_02060200;
                }

                if (Recomp.TakePendingResume(0x0206020Eu))
                {
                    goto L_0206020e;
                }

                if (Recomp.TakePendingResume(0x0206021Cu))
                {
                    goto L_0206021c;
                }

                if (Recomp.TakePendingResume(0x02060222u))
                {
                    goto L_02060222;
                }

                if (Recomp.TakePendingResume(0x0206022Au))
                {
                    goto L_0206022a;
                }

                if (Recomp.TakePendingResume(0x0206022Eu))
                {
                    goto L_0206022e;
                }

                if (Recomp.TakePendingResume(0x02060234u))
                {
                    goto L_02060234;
                }

                if (Recomp.TakePendingResume(0x02060242u))
                {
                    goto L_02060242;
                }

                if (Recomp.TakePendingResume(0x02060254u))
                {
                    goto L_02060254;
                }

                if (Recomp.TakePendingResume(0x02060260u))
                {
                    goto L_02060260;
                }

                if (Recomp.TakePendingResume(0x02060276u))
                {
                    goto L_02060276;
                }

                if (Recomp.TakePendingResume(0x0206027Au))
                {
                    goto L_0206027a;
                }

                if (Recomp.TakePendingResume(0x02060286u))
                {
                    goto L_02060286;
                }

                if (Recomp.TakePendingResume(0x0206028Au))
                {
                    goto L_0206028a;
                }

                if (Recomp.TakePendingResume(0x02060296u))
                {
                    goto L_02060296;
                }

                if (Recomp.TakePendingResume(0x0206029Au))
                {
                    goto L_0206029a;
                }

                if (Recomp.TakePendingResume(0x020602A6u))
                {
                    goto L_020602a6;
                }

                if (Recomp.TakePendingResume(0x020602AAu))
                {
                    goto L_020602aa;
                }

                if (Recomp.TakePendingResume(0x020602B6u))
                {
                    goto L_020602b6;
                }

                if (Recomp.TakePendingResume(0x020602BAu))
                {
                    goto L_020602ba;
                }

                // Last resume point: the block after the final call, which goes straight into the
                // epilogue.
                if (Recomp.TakePendingResume(0x020602C0u))
                {
                    goto L_020602c0;
                }
            }

            // =============================================
            // BLOCK: 02060100
            // =============================================
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060100u, 8, true);
            // Each block reports its start address before running its instructions.
            Recomp.NoteBlock(ctx, 0x02060100u);
            // Pending scheduler events are handled only here and at the loop head L_02060110, so
            // the scheduler gets one chance per loop pass, on top of the one at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02060100u);
            }

            // PUSH { r3, r4, r5, r6, r7, LR }
            uint R13_backup = ctx.R13;
            // The six registers go in ascending order below the old SP: R3 at the lowest address
            // and the return address at old SP - 4. Example: SP = 0x027E3F00 stores R3 at
            // 0x027E3EE8 and LR at 0x027E3EFC.
            uint addr = R13_backup - 24;
            Memory.Write32(addr + 0, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            // SP is lowered only after all six stores, so every store above uses the saved
            // R13_backup rather than a half-updated pointer.
            ctx.R13 = R13_backup - 24;
            // SUB SP, 0x60
            ctx.R13 = ctx.R13 - 0x60;
            // Only the cost of the literal-pool read is charged; the value loaded from that pool
            // word is written directly as a constant on the next line.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602C4u);
            ctx.R0 = 0x0219C078u;
            // A MOVS #0 models loop index R4 starting at 0, with N and Z set from the zero result
            // as the instruction does.
            uint result1 = 0x0u;
            ctx.N = (result1 & 0x80000000) != 0;
            ctx.Z = result1 == 0;
            ctx.R4 = result1;
            // Clears the halfword at 0x0219C078 + 26 = 0x0219C092, which each non-negative slot
            // later increments at L_02060254.
            Memory.Write16((uint)(ctx.R0 + 26), (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602C8u);
            // The single argument handed to FUN_0202D3B8 before the loop starts.
            ctx.R0 = 0x020FFA71u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
            // The return address gets bit 0 set because the caller runs in Thumb state: 0x02060110
            // | 1 = 0x02060111.
            ctx.R14 = 0x02060111u;
            // Each direct call is bracketed by PushActiveCall and PopActiveCall. After it, if an
            // unwind is in progress and TryResumeAt does not accept this return point, the
            // function returns at once without running its epilogue.
            Recomp.PushActiveCall(0x02060110u);
            Funcs.FUN_0202D3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060110u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060110
            // =============================================
            L_02060110:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060100u, 4, true);
            Recomp.NoteBlock(ctx, 0x02060110u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02060110u);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602CCu);
            ctx.R0 = 0x0219F7F4u;
            // The byte is sign-extended, so values 0x80 to 0xFF become negative. Example: byte
            // 0xFF gives R2 = 0xFFFFFFFF, while byte 0x05 gives R2 = 5.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
            uint subOp1 = ctx.R2;
            uint subArg1 = 0x0u;
            // Models CMP R2, #0; only N and V are needed for the signed test that follows.
            uint subResult1 = subOp1 - subArg1;
            ctx.N = (subResult1 & 0x80000000) != 0;
            ctx.V = ((int)((subOp1 ^ subArg1) & (subOp1 ^ subResult1)) < 0);
            // After a compare with zero, N == V means R2 >= 0 as a signed value, which selects the
            // record path. Example: R2 = 0xFFFFFFFF sets N = 1 and V = 0, so it goes to
            // L_02060260.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206011Au, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060100u, 1, true);
                // A negative byte takes the path that empties slot R4's entry; that path then
                // rejoins at the index step L_020602aa.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060260u, true);
                goto L_02060260;
            }

            // =============================================
            // BLOCK: 0206011A
            // =============================================
            L_0206011a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060100u, 3, true) + CPUTiming.FetchCycles(0x02060120u, 6, true);
            ctx.R0 = 0x70u;
            ctx.R1 = ctx.R2;
            // Scales the byte by the 0x70-byte record size. Example: R2 = 5 gives 0x230, so the
            // record starts at 0x021A0BCC + 0x230 = 0x021A0DFC.
            uint product1 = ctx.R0 * ctx.R1;
            ctx.R1 = product1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602D0u);
            ctx.R0 = 0x021A0BCCu;
            ctx.R0 = ctx.R0 + ctx.R1;
            // R7 keeps this record byte for the rest of the pass. It is read again as a call
            // argument at three later points and compared with 0xF at L_0206020e, so it must
            // survive the calls between.
            ctx.R7 = Memory.Read8(ctx.R0 + 13);
            // R0 points at the 64-byte stack buffer, the first argument of whichever call the
            // compare below selects.
            ctx.R0 = ctx.R13 + 0x20;
            uint subOp2 = ctx.R7;
            uint subArg2 = 0x37u;
            uint subResult2 = subOp2 - subArg2;
            ctx.N = (subResult2 & 0x80000000) != 0;
            ctx.Z = subResult2 == 0;
            ctx.C = subOp2 >= subArg2;
            ctx.V = ((int)((subOp2 ^ subArg2) & (subOp2 ^ subResult2)) < 0);
            // When R7 is not 0x37, FUN_0200FBC4 is called with R7 as a third argument. When R7
            // equals 0x37, FUN_0200FD34 is called with only R0 and R1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060134u, true);
                goto L_02060134;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060120u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602D4u);
            // The constant address passed as R1 to FUN_0200FD34 for the 0x37 case.
            ctx.R1 = 0x020FFB6Bu;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
            ctx.R14 = 0x02060133u;
            Recomp.PushActiveCall(0x02060132u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060132u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060132
            // =============================================
            L_02060132:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060120u, 1, true);
            // Jumps past the other branch's call so that both cases meet at L_0206013c.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206013Cu, true);
            goto L_0206013c;

            // =============================================
            // BLOCK: 02060134
            // =============================================
            L_02060134:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060120u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602D8u);
            // Constant address passed as R1 with R7 to FUN_0200FBC4.
            ctx.R1 = 0x020FFB76u;
            uint addOp1 = ctx.R7;
            uint addArg1 = 0x0u;
            // Models a flag-setting register copy (ADDS #0). R2 receives R7 unchanged and the
            // flags follow that value.
            uint addResult1 = addOp1 + addArg1;
            ctx.N = (addResult1 & 0x80000000) != 0;
            ctx.Z = addResult1 == 0;
            ctx.C = addResult1 < addOp1;
            ctx.V = (int)((addOp1 ^ addResult1) & (addArg1 ^ addResult1)) < 0;
            ctx.R2 = addResult1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x0206013Du;
            Recomp.PushActiveCall(0x0206013Cu);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206013Cu))
            {
                return;
            }

            // =============================================
            // BLOCK: 0206013C
            // =============================================
            L_0206013c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060120u, 2, true) + CPUTiming.FetchCycles(0x02060140u, 2, true);
            // The buffer just filled is passed to FUN_0202D504 with R1 = 0, and its R0 result
            // decides the next step.
            ctx.R0 = ctx.R13 + 0x20;
            uint result2 = 0x0u;
            ctx.N = (result2 & 0x80000000) != 0;
            ctx.Z = result2 == 0;
            ctx.R1 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504u, true);
            ctx.R14 = 0x02060145u;
            Recomp.PushActiveCall(0x02060144u);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060144u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060144
            // =============================================
            L_02060144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060140u, 2, true);
            uint subOp3 = ctx.R0;
            uint subArg3 = 0x0u;
            uint subResult3 = subOp3 - subArg3;
            ctx.N = (subResult3 & 0x80000000) != 0;
            ctx.Z = subResult3 == 0;
            ctx.C = subOp3 >= subArg3;
            ctx.V = ((int)((subOp3 ^ subArg3) & (subOp3 ^ subResult3)) < 0);
            // A non-zero result skips ahead. A zero result calls FUN_0200FD34 on the same buffer
            // with another constant, and that call's outcome is not tested before continuing.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060150u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060140u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602DCu);
                ctx.R1 = 0x020FFB81u;
                ctx.R0 = ctx.R13 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x02060151u;
                Recomp.PushActiveCall(0x02060150u);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060150u))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 02060150
            // =============================================
            L_02060150:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060140u, 8, true) + CPUTiming.FetchCycles(0x02060160u, 2, true);
            // Entry offset = R4 * 20. Example: R4 = 3 gives 60 (0x3C), so the entry is at
            // 0x0219C338 + 0x3C = 0x0219C374.
            ctx.R0 = 0x14u;
            uint product2 = ctx.R4 * ctx.R0;
            ctx.R0 = product2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E0u);
            ctx.R1 = 0x0219C338u;
            // The offset is kept in [SP+8] because R0 and R1 are overwritten by the two calls
            // before it is needed again at L_0206016e.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint addOp2 = ctx.R1;
            uint addArg2 = ctx.R0;
            uint addResult2 = addOp2 + addArg2;
            ctx.C = addResult2 < addOp2;
            ctx.V = (int)((addOp2 ^ addResult2) & (addArg2 ^ addResult2)) < 0;
            // R6 keeps the entry address for the whole pass; L_0206020e and L_02060234 read and
            // write the entry's fourth word through it after many calls.
            ctx.R6 = addResult2;
            // R5 receives the entry's current first word. It is held until the replacement has
            // been stored and is released afterwards.
            ctx.R5 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R13 + 0x20;
            uint result3 = 0x0u;
            ctx.N = (result3 & 0x80000000) != 0;
            ctx.Z = result3 == 0;
            // FUN_0202D5E8 receives the buffer and R1 = 0; its R0 result is stored in the stack
            // slot used by the next block.
            ctx.R1 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8u, true);
            ctx.R14 = 0x02060165u;
            Recomp.PushActiveCall(0x02060164u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060164u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060164
            // =============================================
            L_02060164:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060160u, 5, true);
            // The result goes into [SP+28] and that slot's address is passed to FUN_02023278 with
            // R1 = 0. The R0 it returns becomes the entry's new first word.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R13 + 28;
            uint result4 = 0x0u;
            ctx.N = (result4 & 0x80000000) != 0;
            ctx.Z = result4 == 0;
            ctx.R1 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278u, true);
            ctx.R14 = 0x0206016Fu;
            Recomp.PushActiveCall(0x0206016Eu);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206016Eu))
            {
                return;
            }

            // =============================================
            // BLOCK: 0206016E
            // =============================================
            L_0206016e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060160u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E0u);
            ctx.R2 = 0x0219C338u;
            // Rebuilds the entry address from the table base and the offset saved at [SP+8], since
            // R0 to R2 were overwritten by the calls.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            // Z is taken from the old word before the store, and the store leaves flags alone, so
            // the test below still refers to the replaced value.
            ctx.Z = ctx.R5 == 0;
            // The new value is in place before the old one is released, so the entry never holds a
            // released pointer.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060180u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060160u, 4, true);
                uint addOp3 = ctx.R5;
                uint addArg3 = 0x0u;
                uint addResult3 = addOp3 + addArg3;
                ctx.N = (addResult3 & 0x80000000) != 0;
                ctx.Z = addResult3 == 0;
                ctx.C = addResult3 < addOp3;
                ctx.V = (int)((addOp3 ^ addResult3) & (addArg3 ^ addResult3)) < 0;
                // Releases the old first word. R0 is the object, its first word points to a table,
                // and the word at offset 12 of that table is the function called.
                ctx.R0 = addResult3;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint funcAddr1 = ctx.R1;
                ctx.R14 = 0x02060181u;
                // Bit 0 of the target address decides whether the jump is charged as a Thumb or an
                // ARM target.
                Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr1, (funcAddr1 & 1) != 0);
                // Indirect calls resolve through LookupFunc at run time. After them only the
                // unwind check is done, with 0x02060180 as the resume point.
                Recomp.LookupFunc(funcAddr1)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060180u))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 02060180
            // =============================================
            L_02060180:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060180u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E4u);
            // Second word of the entry: the same R7 and buffer steps as for the first word, with a
            // different constant address in R1.
            ctx.R1 = 0x020FFB8Au;
            ctx.R0 = ctx.R13 + 0x20;
            uint addOp4 = ctx.R7;
            uint addArg4 = 0x0u;
            uint addResult4 = addOp4 + addArg4;
            ctx.N = (addResult4 & 0x80000000) != 0;
            ctx.Z = addResult4 == 0;
            ctx.C = addResult4 < addOp4;
            ctx.V = (int)((addOp4 ^ addResult4) & (addArg4 ^ addResult4)) < 0;
            // R2 = R7, the record byte, passed as the third argument as in L_02060134.
            ctx.R2 = addResult4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x0206018Bu;
            Recomp.PushActiveCall(0x0206018Au);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206018Au))
            {
                return;
            }

            // =============================================
            // BLOCK: 0206018A
            // =============================================
            L_0206018a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060180u, 4, true);
            // Checks the refilled buffer with FUN_0202D504, R1 = 0.
            ctx.R0 = ctx.R13 + 0x20;
            uint result5 = 0x0u;
            ctx.N = (result5 & 0x80000000) != 0;
            ctx.Z = result5 == 0;
            ctx.R1 = result5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504u, true);
            ctx.R14 = 0x02060193u;
            Recomp.PushActiveCall(0x02060192u);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060192u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060192
            // =============================================
            L_02060192:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060180u, 2, true);
            uint subOp4 = ctx.R0;
            uint subArg4 = 0x0u;
            uint subResult4 = subOp4 - subArg4;
            ctx.N = (subResult4 & 0x80000000) != 0;
            ctx.Z = subResult4 == 0;
            ctx.C = subOp4 >= subArg4;
            ctx.V = ((int)((subOp4 ^ subArg4) & (subOp4 ^ subResult4)) < 0);
            // As at L_02060144, a zero result makes one extra FUN_0200FD34 call with its own
            // constant before going on.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206019Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060180u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E8u);
                ctx.R1 = 0x020FFB96u;
                ctx.R0 = ctx.R13 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x0206019Fu;
                Recomp.PushActiveCall(0x0206019Eu);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206019Eu))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 0206019E
            // =============================================
            L_0206019e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060180u, 1, true) + CPUTiming.FetchCycles(0x020601A0u, 10, true);
            ctx.R0 = 0x14u;
            ctx.R1 = ctx.R4;
            // Recomputes R4 * 20. Example: R4 = 1 gives 20, so R5 = 0x0219C34C. R5 now holds the
            // entry address and no longer holds the old first word, which has already been
            // released.
            uint product3 = ctx.R0 * ctx.R1;
            ctx.R1 = product3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E0u);
            ctx.R0 = 0x0219C338u;
            uint addOp5 = ctx.R0;
            uint addArg5 = ctx.R1;
            uint addResult5 = addOp5 + addArg5;
            ctx.C = addResult5 < addOp5;
            ctx.V = (int)((addOp5 ^ addResult5) & (addArg5 ^ addResult5)) < 0;
            ctx.R5 = addResult5;
            // The entry's current second word (offset 4) is parked at [SP] so it can be released
            // after its replacement is stored.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint result6 = 0x0u;
            ctx.N = (result6 & 0x80000000) != 0;
            ctx.Z = result6 == 0;
            ctx.R1 = result6;
            Memory.Write32(ctx.R13, ctx.R0);
            // Same conversion as for the first word: FUN_0202D5E8 on the buffer with R1 = 0.
            ctx.R0 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8u, true);
            ctx.R14 = 0x020601B5u;
            Recomp.PushActiveCall(0x020601B4u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601B4u))
            {
                return;
            }

            // =============================================
            // BLOCK: 020601B4
            // =============================================
            L_020601b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601A0u, 5, true);
            // This word uses slot [SP+24], which FUN_02023278 receives by address with R1 = 0.
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R13 + 24;
            uint result7 = 0x0u;
            ctx.N = (result7 & 0x80000000) != 0;
            ctx.Z = result7 == 0;
            ctx.R1 = result7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278u, true);
            ctx.R14 = 0x020601BFu;
            Recomp.PushActiveCall(0x020601BEu);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601BEu))
            {
                return;
            }

            // =============================================
            // BLOCK: 020601BE
            // =============================================
            L_020601be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601A0u, 1, true) + CPUTiming.FetchCycles(0x020601C0u, 3, true);
            // Stores the new second word first, then reloads the old one from [SP], because R0 now
            // holds the new value.
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            uint subOp5 = ctx.R0;
            uint subArg5 = 0x0u;
            uint subResult5 = subOp5 - subArg5;
            ctx.N = (subResult5 & 0x80000000) != 0;
            ctx.Z = subResult5 == 0;
            ctx.C = subOp5 >= subArg5;
            ctx.V = ((int)((subOp5 ^ subArg5) & (subOp5 ^ subResult5)) < 0);
            // A zero old word needs no release, and the path jumps straight to the third word.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020601CCu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020601C0u, 3, true);
                // Same release pattern: the function at offset 12 of the object's table is called
                // with the object in R0.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint funcAddr2 = ctx.R1;
                ctx.R14 = 0x020601CDu;
                Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr2, (funcAddr2 & 1) != 0);
                Recomp.LookupFunc(funcAddr2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601CCu))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 020601CC
            // =============================================
            L_020601cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601C0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602ECu);
            // Third word (offset 8): the buffer is rebuilt from R7 with yet another constant
            // address.
            ctx.R1 = 0x020FFBA0u;
            ctx.R0 = ctx.R13 + 0x20;
            uint addOp6 = ctx.R7;
            uint addArg6 = 0x0u;
            uint addResult6 = addOp6 + addArg6;
            ctx.N = (addResult6 & 0x80000000) != 0;
            ctx.Z = addResult6 == 0;
            ctx.C = addResult6 < addOp6;
            ctx.V = (int)((addOp6 ^ addResult6) & (addArg6 ^ addResult6)) < 0;
            ctx.R2 = addResult6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4u, true);
            ctx.R14 = 0x020601D7u;
            Recomp.PushActiveCall(0x020601D6u);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601D6u))
            {
                return;
            }

            // =============================================
            // BLOCK: 020601D6
            // =============================================
            L_020601d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601C0u, 4, true);
            // Checks the buffer again with FUN_0202D504.
            ctx.R0 = ctx.R13 + 0x20;
            uint result8 = 0x0u;
            ctx.N = (result8 & 0x80000000) != 0;
            ctx.Z = result8 == 0;
            ctx.R1 = result8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504u, true);
            ctx.R14 = 0x020601DFu;
            Recomp.PushActiveCall(0x020601DEu);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601DEu))
            {
                return;
            }

            // =============================================
            // BLOCK: 020601DE
            // =============================================
            L_020601de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601C0u, 1, true) + CPUTiming.FetchCycles(0x020601E0u, 1, true);
            uint subOp6 = ctx.R0;
            uint subArg6 = 0x0u;
            uint subResult6 = subOp6 - subArg6;
            ctx.N = (subResult6 & 0x80000000) != 0;
            ctx.Z = subResult6 == 0;
            ctx.C = subOp6 >= subArg6;
            ctx.V = ((int)((subOp6 ^ subArg6) & (subOp6 ^ subResult6)) < 0);
            // A zero result once more triggers a single extra FUN_0200FD34 call with a fourth
            // constant.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020601EAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020601E0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602F0u);
                ctx.R1 = 0x020FFBADu;
                ctx.R0 = ctx.R13 + 0x20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
                ctx.R14 = 0x020601EBu;
                Recomp.PushActiveCall(0x020601EAu);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601EAu))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 020601EA
            // =============================================
            L_020601ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601E0u, 6, true);
            // The current third word (offset 8) is parked at [SP+4] for release after replacement.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint result9 = 0x0u;
            ctx.N = (result9 & 0x80000000) != 0;
            ctx.Z = result9 == 0;
            ctx.R1 = result9;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // The buffer goes through FUN_0202D5E8 with R1 = 0, as for the earlier words.
            ctx.R0 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8u, true);
            ctx.R14 = 0x020601F7u;
            Recomp.PushActiveCall(0x020601F6u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020601F6u))
            {
                return;
            }

            // =============================================
            // BLOCK: 020601F6
            // =============================================
            L_020601f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020601E0u, 5, true);
            // Slot [SP+20] carries the result into FUN_02023278.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            uint result10 = 0x0u;
            ctx.N = (result10 & 0x80000000) != 0;
            ctx.Z = result10 == 0;
            ctx.R1 = result10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278u, true);
            ctx.R14 = 0x02060201u;
            Recomp.PushActiveCall(0x02060200u);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060200u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060200
            // =============================================
            L_02060200:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060200u, 4, true);
            // Stores the new third word, then reloads the old one from [SP+4] to test and release
            // it.
            Memory.Write32(ctx.R5 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint subOp7 = ctx.R0;
            uint subArg7 = 0x0u;
            uint subResult7 = subOp7 - subArg7;
            ctx.N = (subResult7 & 0x80000000) != 0;
            ctx.Z = subResult7 == 0;
            ctx.C = subOp7 >= subArg7;
            ctx.V = ((int)((subOp7 ^ subArg7) & (subOp7 ^ subResult7)) < 0);
            // A zero old third word skips the release.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206020Eu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060200u, 3, true);
                // Releases the old third word through offset 12 of its table.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint funcAddr3 = ctx.R1;
                ctx.R14 = 0x0206020Fu;
                Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr3, (funcAddr3 & 1) != 0);
                Recomp.LookupFunc(funcAddr3)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206020Eu))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 0206020E
            // =============================================
            L_0206020e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060200u, 3, true);
            // R5 receives the current fourth word (offset 12), read through R6, which has kept the
            // entry address since L_02060150.
            ctx.R5 = Loads.Word(ctx.R6 + 12);
            uint subOp8 = ctx.R7;
            uint subArg8 = 0xFu;
            uint subResult8 = subOp8 - subArg8;
            // Models CMP R7, #0xF; the branch uses only Z, so N is not updated here.
            ctx.Z = subResult8 == 0;
            ctx.C = subOp8 >= subArg8;
            ctx.V = ((int)((subOp8 ^ subArg8) & (subOp8 ^ subResult8)) < 0);
            // The fourth word does not use the stack buffer. A fixed address goes to FUN_0202D5E8,
            // and which address depends on whether R7 equals 0xF.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060222u, true);
                goto L_02060222;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060200u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602F4u);
            // The address used when R7 equals 0xF; R1 = 0 as in the other FUN_0202D5E8 calls.
            ctx.R0 = 0x020FFBB8u;
            uint result11 = 0x0u;
            ctx.N = (result11 & 0x80000000) != 0;
            ctx.Z = result11 == 0;
            ctx.R1 = result11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8u, true);
            ctx.R14 = 0x0206021Du;
            Recomp.PushActiveCall(0x0206021Cu);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206021Cu))
            {
                return;
            }

            // =============================================
            // BLOCK: 0206021C
            // =============================================
            L_0206021c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060200u, 2, true) + CPUTiming.FetchCycles(0x02060220u, 1, true);
            // Slot [SP+16] holds the result for the 0xF case, and its address is carried into the
            // shared call at L_0206022e.
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206022Eu, true);
            goto L_0206022e;

            // =============================================
            // BLOCK: 02060222
            // =============================================
            L_02060222:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060220u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602F8u);
            // The address used when R7 is any value other than 0xF.
            ctx.R0 = 0x020FFBC4u;
            uint result12 = 0x0u;
            ctx.N = (result12 & 0x80000000) != 0;
            ctx.Z = result12 == 0;
            ctx.R1 = result12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8u, true);
            ctx.R14 = 0x0206022Bu;
            Recomp.PushActiveCall(0x0206022Au);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206022Au))
            {
                return;
            }

            // =============================================
            // BLOCK: 0206022A
            // =============================================
            L_0206022a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060220u, 2, true);
            // Slot [SP+12] holds the result for the other case; execution falls through into
            // L_0206022e with R0 pointing at it.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R13 + 12;

            // =============================================
            // BLOCK: 0206022E
            // =============================================
            L_0206022e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060220u, 3, true);
            // Both cases meet here with R0 pointing at their own slot, and FUN_02023278 is called
            // with R1 = 0.
            uint result13 = 0x0u;
            ctx.N = (result13 & 0x80000000) != 0;
            ctx.Z = result13 == 0;
            ctx.R1 = result13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278u, true);
            ctx.R14 = 0x02060235u;
            Recomp.PushActiveCall(0x02060234u);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060234u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060234
            // =============================================
            L_02060234:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060220u, 3, true);
            // Writes the new fourth word through R6, then tests the old value held in R5 since
            // L_0206020e.
            Memory.Write32(ctx.R6 + 12, ctx.R0);
            ctx.Z = ctx.R5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060242u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060220u, 3, true) + CPUTiming.FetchCycles(0x02060240u, 1, true);
                uint addOp7 = ctx.R5;
                uint addArg7 = 0x0u;
                uint addResult7 = addOp7 + addArg7;
                ctx.N = (addResult7 & 0x80000000) != 0;
                ctx.Z = addResult7 == 0;
                ctx.C = addResult7 < addOp7;
                ctx.V = (int)((addOp7 ^ addResult7) & (addArg7 ^ addResult7)) < 0;
                // Releases the old fourth word through offset 12 of its table, like the other
                // three.
                ctx.R0 = addResult7;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12);
                uint funcAddr4 = ctx.R1;
                ctx.R14 = 0x02060243u;
                Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr4, (funcAddr4 & 1) != 0);
                Recomp.LookupFunc(funcAddr4)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060242u))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 02060242
            // =============================================
            L_02060242:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060240u, 2, true);
            // Index 0 skips FUN_020C2DFC; indices 1 to 3 call it on a block of their own.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060254u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02060240u, 7, true);
                // R0 = R4 * 4 + R4 = R4 * 5, then shifting left by 6 gives R4 * 320. Example: R4 =
                // 2 gives 640 (0x280), so R0 = 0x0219C9AC + 0x280 = 0x0219CC2C.
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R1 = ctx.R0 << 6;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602FCu);
                ctx.R0 = 0x0219C9ACu;
                uint addOp8 = ctx.R0;
                uint addArg8 = ctx.R1;
                uint addResult8 = addOp8 + addArg8;
                ctx.N = (addResult8 & 0x80000000) != 0;
                ctx.Z = addResult8 == 0;
                ctx.C = addResult8 < addOp8;
                ctx.V = (int)((addOp8 ^ addResult8) & (addArg8 ^ addResult8)) < 0;
                ctx.R0 = addResult8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2DFCu, true);
                ctx.R14 = 0x02060255u;
                Recomp.PushActiveCall(0x02060254u);
                Funcs.FUN_020C2DFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060254u))
                {
                    return;
                }
            }

            // =============================================
            // BLOCK: 02060254
            // =============================================
            L_02060254:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060240u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602C4u);
            ctx.R0 = 0x0219C078u;
            // Adds one to the halfword cleared at entry. Only the non-negative path reaches this
            // block, so the halfword counts slots that took that path this call.
            ctx.R0 = Loads.Halfword(ctx.R0 + 26);
            ctx.R1 = ctx.R0 + 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602C4u);
            ctx.R0 = 0x0219C078u;
            // The ushort cast keeps the low 16 bits, so a value of 0xFFFF would wrap to 0.
            Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
            // The counter update ends the non-negative path and jumps to the shared index step.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020602AAu, true);
            goto L_020602aa;

            // =============================================
            // BLOCK: 02060260
            // =============================================
            L_02060260:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060260u, 8, true);
            ctx.R0 = 0x14u;
            ctx.R1 = ctx.R4;
            uint product4 = ctx.R0 * ctx.R1;
            ctx.R1 = product4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020602E0u);
            ctx.R0 = 0x0219C338u;
            // Release path: R5 = 0x0219C338 + R4 * 20, the same entry address the other path uses.
            // Example: R4 = 2 gives 0x0219C360.
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint subOp9 = ctx.R0;
            uint subArg9 = 0x0u;
            uint subResult9 = subOp9 - subArg9;
            ctx.N = (subResult9 & 0x80000000) != 0;
            ctx.Z = subResult9 == 0;
            ctx.C = subOp9 >= subArg9;
            ctx.V = ((int)((subOp9 ^ subArg9) & (subOp9 ^ subResult9)) < 0);
            // A zero first word has nothing to release and goes on to the second word.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206027Au, true);
                goto L_0206027a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060260u, 3, true);
            // Loads the object's table and calls the function at its offset 12 with the object in
            // R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint funcAddr5 = ctx.R1;
            ctx.R14 = 0x02060277u;
            Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr5, (funcAddr5 & 1) != 0);
            Recomp.LookupFunc(funcAddr5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060276u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060276
            // =============================================
            L_02060276:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060260u, 2, true);
            // The word is cleared only after the release call returns, and the store relies on R5
            // still holding the entry address at that point.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5, ctx.R0);

            // =============================================
            // BLOCK: 0206027A
            // =============================================
            L_0206027a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060260u, 3, true);
            // Second word (offset 4): tested, released if non-zero, then zeroed.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint subOp10 = ctx.R0;
            uint subArg10 = 0x0u;
            uint subResult10 = subOp10 - subArg10;
            ctx.N = (subResult10 & 0x80000000) != 0;
            ctx.Z = subResult10 == 0;
            ctx.C = subOp10 >= subArg10;
            ctx.V = ((int)((subOp10 ^ subArg10) & (subOp10 ^ subResult10)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206028Au, true);
                goto L_0206028a;
            }

            // Same release through offset 12 of the second word's table.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint funcAddr6 = ctx.R1;
            ctx.R14 = 0x02060287u;
            Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr6, (funcAddr6 & 1) != 0);
            Recomp.LookupFunc(funcAddr6)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060286u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060286
            // =============================================
            L_02060286:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 2, true);
            // Clears the second word after its release.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5 + 4, ctx.R0);

            // =============================================
            // BLOCK: 0206028A
            // =============================================
            L_0206028a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 3, true);
            // Third word (offset 8), handled the same way.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint subOp11 = ctx.R0;
            uint subArg11 = 0x0u;
            uint subResult11 = subOp11 - subArg11;
            ctx.N = (subResult11 & 0x80000000) != 0;
            ctx.Z = subResult11 == 0;
            ctx.C = subOp11 >= subArg11;
            ctx.V = ((int)((subOp11 ^ subArg11) & (subOp11 ^ subResult11)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206029Au, true);
                goto L_0206029a;
            }

            // Releases the third word's object.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint funcAddr7 = ctx.R1;
            ctx.R14 = 0x02060297u;
            Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr7, (funcAddr7 & 1) != 0);
            Recomp.LookupFunc(funcAddr7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02060296u))
            {
                return;
            }

            // =============================================
            // BLOCK: 02060296
            // =============================================
            L_02060296:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 2, true);
            // Clears the third word.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5 + 8, ctx.R0);

            // =============================================
            // BLOCK: 0206029A
            // =============================================
            L_0206029a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02060280u, 3, true);
            // Fourth word (offset 12): the last one; a zero value goes directly to the index step.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            uint subOp12 = ctx.R0;
            uint subArg12 = 0x0u;
            uint subResult12 = subOp12 - subArg12;
            ctx.N = (subResult12 & 0x80000000) != 0;
            ctx.Z = subResult12 == 0;
            ctx.C = subOp12 >= subArg12;
            ctx.V = ((int)((subOp12 ^ subArg12) & (subOp12 ^ subResult12)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020602AAu, true);
                goto L_020602aa;
            }

            // Releases the fourth word's object.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 3, true);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint funcAddr8 = ctx.R1;
            ctx.R14 = 0x020602A7u;
            Scheduler.Cycles += CPUTiming.JumpCycles(funcAddr8, (funcAddr8 & 1) != 0);
            Recomp.LookupFunc(funcAddr8)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020602A6u))
            {
                return;
            }

            // =============================================
            // BLOCK: 020602A6
            // =============================================
            L_020602a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 2, true);
            // Clears the fourth word, leaving all four words of the entry zero for a negative slot
            // that had non-zero words.
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R5 + 12, ctx.R0);

            // =============================================
            // BLOCK: 020602AA
            // =============================================
            L_020602aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 5, true);
            // Adds one and keeps only the low 16 bits through a shift left and right by 16.
            // Example: R4 = 3 gives 4, and 0xFFFF would give 0.
            ctx.R0 = ctx.R4 + 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = ctx.R0 >> 16;
            uint subOp13 = ctx.R4;
            uint subArg13 = 0x4u;
            uint subResult13 = subOp13 - subArg13;
            ctx.N = (subResult13 & 0x80000000) != 0;
            ctx.Z = subResult13 == 0;
            ctx.C = subOp13 >= subArg13;
            ctx.V = ((int)((subOp13 ^ subArg13) & (subOp13 ^ subResult13)) < 0);
            // C is set when R4 >= 4 as an unsigned value, which ends the loop. The loop body
            // therefore runs for R4 = 0, 1, 2 and 3.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020602B6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 1, true);
                // Back-edge to the loop head, where scheduler events may run before the next slot
                // is read.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02060110u, true);
                goto L_02060110;
            }

            // =============================================
            // BLOCK: 020602B6
            // =============================================
            L_020602b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 2, true);
            // No argument registers are set here. R0 is 0x00040000 from the last index step, and
            // R1 to R3 hold whatever the loop's last call or load left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
            ctx.R14 = 0x020602BBu;
            Recomp.PushActiveCall(0x020602BAu);
            Funcs.FUN_0202D400(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020602BAu))
            {
                return;
            }

            // =============================================
            // BLOCK: 020602BA
            // =============================================
            L_020602ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020602A0u, 3, true);
            // R0 = 1 is the only argument set for FUN_0205DCB8, the last call before returning.
            uint result14 = 0x1u;
            ctx.N = (result14 & 0x80000000) != 0;
            ctx.Z = result14 == 0;
            ctx.R0 = result14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205DCB8u, true);
            ctx.R14 = 0x020602C1u;
            Recomp.PushActiveCall(0x020602C0u);
            Funcs.FUN_0205DCB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020602C0u))
            {
                return;
            }

            // =============================================
            // BLOCK: 020602C0
            // =============================================
            L_020602c0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020602C0u, 2, true);
            // ADD SP, 0x60
            ctx.R13 = ctx.R13 + 0x60;
            // After the 0x60-byte frame is released, SP points back at the six words pushed at
            // entry, in the same order.
            uint epilogue_R13 = ctx.R13;
            uint addr1 = epilogue_R13;
            ctx.R3 = Memory.Read32(addr1);
            ctx.R4 = Memory.Read32(addr1 + 4);
            ctx.R5 = Memory.Read32(addr1 + 8);
            ctx.R6 = Memory.Read32(addr1 + 12);
            ctx.R7 = Memory.Read32(addr1 + 16);
            // The saved return address is read into a local rather than a register, so it can be
            // checked before control leaves.
            uint POP_PC = Memory.Read32(addr1 + 20);
            // Subtracts from the running cycle count the value SequentialSaving returns for these
            // six loads from addr1.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, false);
            // POP { r3, r4, r5, r6, r7, PC }
            ctx.R13 = epilogue_R13 + 24;
            // Charges the return jump, choosing Thumb or ARM cost from bit 0 of the popped
            // address.
            Scheduler.Cycles += CPUTiming.JumpCycles(POP_PC, (POP_PC & 1) != 0);
            // The usual case is a popped address equal to the entry R14, which skips this block
            // and ends with the CPSR update. A differing address means the stack slot was changed
            // while the function ran.
            if ((POP_PC & 0xFFFFFFFEu) != __tailJumpTo)
            {
                // Holds the caller-facing return address read just before the indirect jump.
                uint __tailTarget;
                // Intra-function back-edge: if target is one of our own blocks, jump via goto
                uint __jumpMasked = POP_PC & 0xFFFFFFFEu;
                // Range tests narrow the target to a group of three block addresses, and each
                // group's switch jumps to the matching label. An address in no case goes on to the
                // range check below.
                if (__jumpMasked <= 0x0206022Eu)
                {
                    if (__jumpMasked <= 0x02060180u)
                    {
                        if (__jumpMasked <= 0x02060134u)
                        {
                            switch (__jumpMasked)
                            {
                                case 0x02060110u: goto L_02060110;
                                case 0x0206011Au: goto L_0206011a;
                                case 0x02060134u: goto L_02060134;
                            }
                        }
                        else
                        {
                            switch (__jumpMasked)
                            {
                                case 0x0206013Cu: goto L_0206013c;
                                case 0x02060150u: goto L_02060150;
                                case 0x02060180u: goto L_02060180;
                            }
                        }
                    }
                    else if (__jumpMasked <= 0x020601EAu)
                    {
                        switch (__jumpMasked)
                        {
                            case 0x0206019Eu: goto L_0206019e;
                            case 0x020601CCu: goto L_020601cc;
                            case 0x020601EAu: goto L_020601ea;
                        }
                    }
                    else
                    {
                        switch (__jumpMasked)
                        {
                            case 0x0206020Eu: goto L_0206020e;
                            case 0x02060222u: goto L_02060222;
                            case 0x0206022Eu: goto L_0206022e;
                        }
                    }
                }
                else if (__jumpMasked <= 0x02060286u)
                {
                    if (__jumpMasked <= 0x02060260u)
                    {
                        switch (__jumpMasked)
                        {
                            case 0x02060242u: goto L_02060242;
                            case 0x02060254u: goto L_02060254;
                            case 0x02060260u: goto L_02060260;
                        }
                    }
                    else
                    {
                        switch (__jumpMasked)
                        {
                            case 0x02060276u: goto L_02060276;
                            case 0x0206027Au: goto L_0206027a;
                            case 0x02060286u: goto L_02060286;
                        }
                    }
                }
                else if (__jumpMasked <= 0x0206029Au)
                {
                    switch (__jumpMasked)
                    {
                        case 0x0206028Au: goto L_0206028a;
                        case 0x02060296u: goto L_02060296;
                        case 0x0206029Au: goto L_0206029a;
                    }
                }
                else
                {
                    switch (__jumpMasked)
                    {
                        case 0x020602A6u: goto L_020602a6;
                        case 0x020602AAu: goto L_020602aa;
                        case 0x020602B6u: goto L_020602b6;
                    }
                }

                // Unsigned subtraction covers 0x02060102 to 0x020602FF in one test. Example:
                // 0x02060100 - 0x02060102 wraps to 0xFFFFFFFF, so the entry address is not caught,
                // and 0x02060300 gives exactly 0x1FE, which is also outside.
                if (__jumpMasked - 0x02060102u < 0x1FEu)
                {
                    // An address inside this function that is not a known block start cannot be
                    // reached through a label, so an error naming the function and the return site
                    // is thrown.
                    throw Recomp.JumpError("FUN_02060100", 0x020602C2u, POP_PC);
                }

                // R14 is read before IndirectJump runs, so the value handed to TailJump is the one
                // from before that jump.
                __tailTarget = ctx.R14;
                // Any other address is run as outside code. TailJump then takes the R14 value read
                // above and the caller's address, so control can return straight to the caller.
                Recomp.IndirectJump(ctx, POP_PC);
                // Tail call convention: target function returns directly to our caller
                Recomp.TailJump(ctx, __tailTarget, __tailJumpTo);
            }

            // Bit 5 of the CPSR is the Thumb flag. It is set from bit 0 of the return address, so
            // an odd return address resumes in Thumb state. The 0xFF mask limits the write to the
            // low CPSR byte, and every other bit of that byte is kept from the current value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((POP_PC & 1u) << 5), 0xFF);
        }
    }
}
