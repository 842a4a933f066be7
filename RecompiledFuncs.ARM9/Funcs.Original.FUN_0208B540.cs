/*
 * Emulates a guest routine that changes one 16-bit value in an entry and records how much it
 * really changed. The entry is chosen by the word at 0x021A5C98+0x64. Incoming R0 is an object
 * pointer copied to R5, R1 an amount copied to R4, R2 a bit mask copied to R7 and R3 a mode copied
 * to R6, all before the first call. The sum is written only if a mask-filtered lookup is nonzero
 * and bit 0 of a flag word is clear, and it is capped by a per-entry limit unless a per-entry byte
 * is nonzero; otherwise the change is zero. The change goes to R5+22 with byte 3 at R5+14, then
 * the change and R6 pick at most one of two follow-up calls before the saved registers are popped.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_0208B540
        // Entry: 0208b540
        public static void FUN_0208B540(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0208B540);
            // saveLR is the caller's return address with the Thumb bit cleared; both epilogues
            // compare the popped return address against it to tell a plain return from a
            // redirected one.
            uint saveLR = ctx.R14 & ~1u;
            // With a resume pending, the first of the ten listed addresses that TakePendingResume
            // accepts jumps straight to its label and skips the prologue, so the code after that
            // label reads its frame through R13 as already pushed.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0208B54EU))
                {
                    goto L_0208B54E;
                }

                if (Recomp.TakePendingResume(0x0208B554U))
                {
                    goto L_0208B554;
                }

                if (Recomp.TakePendingResume(0x0208B58EU))
                {
                    goto L_0208B58E;
                }

                if (Recomp.TakePendingResume(0x0208B598U))
                {
                    goto L_0208B598;
                }

                if (Recomp.TakePendingResume(0x0208B59AU))
                {
                    goto L_0208B59A;
                }

                if (Recomp.TakePendingResume(0x0208B59CU))
                {
                    goto L_0208B59C;
                }

                if (Recomp.TakePendingResume(0x0208B5A2U))
                {
                    goto L_0208B5A2;
                }

                if (Recomp.TakePendingResume(0x0208B5BEU))
                {
                    goto L_0208B5BE;
                }

                if (Recomp.TakePendingResume(0x0208B5C0U))
                {
                    goto L_0208B5C0;
                }

                if (Recomp.TakePendingResume(0x0208B5D0U))
                {
                    goto L_0208B5D0;
                }
            }

            // Events are polled only here at entry, after the first block's fetch cycles are
            // charged; later blocks add cycles without checking Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b540, 0x7, true);
            Recomp.NoteBlock(ctx, 0x0208b540);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0208b540);
            // Pushes R3–R7 and R14 as a 24-byte frame, lowest register at the lowest address, in
            // the same order both epilogues pop them; R13 is lowered only after all six writes.
            uint R13_return_value = ctx.R13 - 0x00000018U;
            uint stackFrame0008 = R13_return_value;
            uint addr1 = stackFrame0008;
            Memory.Write32(addr1, ctx.R3);
            uint addr2 = stackFrame0008 + 4;
            Memory.Write32(addr2, ctx.R4);
            uint addr3 = stackFrame0008 + 8;
            Memory.Write32(addr3, ctx.R5);
            uint addr4 = stackFrame0008 + 12;
            Memory.Write32(addr4, ctx.R6);
            uint addr5 = stackFrame0008 + 16;
            Memory.Write32(addr5, ctx.R7);
            uint addr6 = stackFrame0008 + 20;
            Memory.Write32(addr6, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackFrame0008, 0x6, true);
            ctx.R13 = ctx.R13 - 0x00000018U;
            // Arguments move into R4–R7 so they are still at hand after the calls: R0 to R5, R1 to
            // R4, R2 to R7, and R3 to R6 through the flag-setting add of zero below.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R7 = ctx.R2;
            uint a1 = ctx.R3;
            uint b1 = 0x00000000U;
            uint result = a1 + b1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < a1;
            ctx.V = (int)((a1 ^ result) & (b1 ^ result)) < 0;
            ctx.R6 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087824, true);
            // 0x0208B54F is the resume address 0x0208B54E with bit 0 set to mark Thumb state;
            // every call in this routine builds its return address the same way.
            uint R14_return_value = 0x0208b54f;
            ctx.R14 = R14_return_value;
            Recomp.PushActiveCall(0x0208B54E);
            Funcs.FUN_02087824(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine goes on only if TryResumeAt accepts 0x0208B54E;
            // otherwise it returns at once, leaving its frame on the stack and R13 lowered.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0208B54EU))
                {
                    return;
                }
            }

L_0208B54E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b540, 0x3, true);
            // R0 for FUN_02087854 is reloaded from R5, the incoming R0, rather than taken from
            // whatever FUN_02087824 left in R0.
            uint a2 = ctx.R5;
            uint b2 = 0x00000000U;
            uint result1 = a2 + b2;
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0;
            ctx.C = result1 < a2;
            ctx.V = (int)((a2 ^ result1) & (b2 ^ result1)) < 0;
            ctx.R0 = result1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087854, true);
            uint R14_return_value1 = 0x0208b555;
            ctx.R14 = R14_return_value1;
            Recomp.PushActiveCall(0x0208B554);
            Funcs.FUN_02087854(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0208B554U))
                {
                    return;
                }
            }

L_0208B554:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b540, 0x6, true) + CPUTiming.FetchCycles(0x0208b560, 0x6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5d4);
            // R3 = (word at 0x021A5C98+0x64) × 0xB0 is the byte offset added to every table base
            // below. For example, a word of 2 gives R3 = 0x160. R2 keeps the raw word for the
            // FUN_020874EC call.
            ctx.R0 = 0x021a5c98;
            ctx.R2 = Loads.Word(ctx.R0 + 0x00000064U);
            ctx.R0 = 0x000000b0U;
            ctx.R3 = ctx.R2;
            uint result2 = ctx.R0 * ctx.R3;
            ctx.R3 = result2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5d8);
            ctx.R0 = 0x021a5f2c;
            // A byte from the entry is doubled to index a halfword table at 0x02107580; byte 5,
            // for instance, reads the halfword at 0x0210758A. That halfword ANDed with the mask in
            // R7 decides whether any change is allowed.
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R3);
            ctx.R1 = ctx.R0 << 0x00000001;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5dc);
            ctx.R0 = 0x02107580;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            uint result3 = ctx.R0 & ctx.R7;
            ctx.Z = result3 == 0;
            // No bit in common with the mask forces a zero change at L_0208B59A.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b59a, true);
                goto L_0208B59A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b560, 0x5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5e0);
            ctx.R0 = 0x021a5ef0;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R3);
            ctx.R0 = 0x00000001U;
            uint result4 = ctx.R0 & ctx.R1;
            ctx.Z = result4 == 0;
            // Bit 0 set in the entry's word at 0x021A5EF0 also forces a zero change, through
            // L_0208B598, which runs on into L_0208B59A.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b598, true);
                goto L_0208B598;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b560, 0x5, true) + CPUTiming.FetchCycles(0x0208b580, 0x2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5e4);
            ctx.R0 = 0x021a5f30;
            // R1 keeps the current halfword at 0x021A5F30+offset so the change can be worked out
            // after the write; R0 becomes the proposed value, current plus the incoming amount.
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R3);
            ctx.R0 = ctx.R4 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5e8);
            ctx.R4 = 0x021a5f84;
            ctx.R4 = Memory.Read8(ctx.R4 + ctx.R3);
            uint value1 = ctx.R4;
            ctx.Z = value1 == 0;
            // A nonzero byte at 0x021A5F84+offset skips the cap, so the sum is stored unclamped;
            // R4 is overwritten at L_0208B58E either way.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b58e, true);
                goto L_0208B58E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5ec);
            ctx.R4 = 0x021a5f32;
            ctx.R4 = Loads.Halfword(ctx.R4 + ctx.R3);
            uint a3 = ctx.R0;
            uint b3 = ctx.R4;
            uint result5 = a3 - (uint)b3;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0;
            ctx.V = (int)((a3 ^ b3) & (a3 ^ result5)) < 0;
            // Z set or N≠V after R0−R4 means signed less-or-equal, so a sum at or below the cap at
            // 0x021A5F32+offset is kept and a larger one is replaced by the cap. Example: current
            // 100, amount 50, cap 120 gives 150 > 120, so 120 is stored.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b58e, true);
                goto L_0208B58E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x1, true);
            ctx.R0 = ctx.R4;
L_0208B58E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5e4);
            ctx.R4 = 0x021a5f30;
            // Only the low 16 bits are stored, and the value is read back so R4 = stored − old is
            // the change really applied; in the example R4 = 120 − 100 = 20. For a sum above
            // 0xFFFF the change is taken from the wrapped value.
            Memory.Write16(ctx.R4 + ctx.R3, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R3);
            ctx.R4 = (uint)((int)ctx.R0 - (int)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b59c, true);
            // This jump skips L_0208B598 and L_0208B59A, which would zero R4.
            goto L_0208B59C;
L_0208B598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b59a, true);
L_0208B59A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x1, true);
            ctx.R4 = 0x00000000U;
L_0208B59C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b580, 0x2, true) + CPUTiming.FetchCycles(0x0208b5a0, 0x1, true);
            // FUN_020874EC gets the raw index word in R0. R2 still holds it from the load at the
            // top of the block, because no path between there and here writes R2.
            uint a4 = ctx.R2;
            uint b4 = 0x00000000U;
            uint result6 = a4 + b4;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = result6 < a4;
            ctx.V = (int)((a4 ^ result6) & (b4 ^ result6)) < 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020874ec, true);
            uint R14_return_value2 = 0x0208b5a3;
            ctx.R14 = R14_return_value2;
            Recomp.PushActiveCall(0x0208B5A2);
            Funcs.FUN_020874EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0208B5A2U))
                {
                    return;
                }
            }

L_0208B5A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b5a0, 0x5, true);
            ctx.R0 = 0x00000003U;
            // Byte 3 goes to R5+14 and the change, which may be 0, to the halfword at R5+22.
            Memory.Write8(ctx.R5 + 14, (byte)ctx.R0);
            Memory.Write16(ctx.R5 + 22, (ushort)ctx.R4);
            uint value2 = ctx.R4;
            ctx.Z = value2 == 0;
            // A zero change goes to L_0208B5C0; a nonzero change with mode R6 equal to 2 skips the
            // follow-up call and returns.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b5c0, true);
                goto L_0208B5C0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b5a0, 0x2, true);
            uint a5 = ctx.R6;
            uint b5 = 0x00000002U;
            uint result7 = (uint)((int)a5 - (int)b5);
            ctx.N = (int)result7 < 0;
            ctx.Z = result7 == 0;
            ctx.C = a5 >= b5;
            ctx.V = (int)((a5 ^ b5) & (a5 ^ result7)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b5d0, true);
                goto L_0208B5D0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b5a0, 0x7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5d4);
            // A nonzero change with R6 ≠ 2 calls FUN_02087250 with R0 = index word, R1 = 1, R2 =
            // 0x72 and R3 = the change.
            ctx.R0 = 0x021a5c98;
            ctx.R1 = 0x00000001U;
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000064U);
            ctx.R2 = 0x00000072U;
            uint a6 = ctx.R4;
            uint b6 = 0x00000000U;
            uint result8 = a6 + b6;
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0;
            ctx.C = result8 < a6;
            ctx.V = (int)((a6 ^ result8) & (b6 ^ result8)) < 0;
            ctx.R3 = result8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087250, true);
            uint R14_return_value3 = 0x0208b5bf;
            ctx.R14 = R14_return_value3;
            Recomp.PushActiveCall(0x0208B5BE);
            Funcs.FUN_02087250(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0208B5BEU))
                {
                    return;
                }
            }

L_0208B5BE:
            Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x0208b5a0, 0x1, true);
            // Pops R3–R7 and the saved return address from the 24-byte frame, undoing the
            // prologue.
            uint a7 = ctx.R13;
            uint b7 = a7;
            ctx.R3 = Memory.Read32(b7);
            ctx.R4 = Memory.Read32(b7 + 0x00000004U);
            ctx.R5 = Memory.Read32(b7 + 0x00000008U);
            ctx.R6 = Memory.Read32(b7 + 0x0000000cU);
            ctx.R7 = Memory.Read32(b7 + 0x00000010U);
            uint value3 = Memory.Read32(b7 + 0x00000014U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b7, 0x6, false);
            ctx.R13 = a7 + 0x00000018U;
            Scheduler.Cycles += CPUTiming.JumpCycles(value3, (value3 & 1u) != 0);
            // A popped return address other than saveLR is dispatched. The six known labels are
            // entered directly. Any other address from 0x0208B542 to 0x0208B5EF throws, and the
            // unsigned subtraction puts lower addresses out of that range. Everything else runs as
            // an indirect jump followed by TailJump.
            if ((value3 & ~1u) != saveLR)
            {
                uint switcher = value3 & ~1u;
                switch (switcher)
                {
                case 0x0208B58EU:
                    goto L_0208B58E;
                case 0x0208B598U:
                    goto L_0208B598;
                case 0x0208B59AU:
                    goto L_0208B59A;
                case 0x0208B59CU:
                    goto L_0208B59C;
                case 0x0208B5C0U:
                    goto L_0208B5C0;
                case 0x0208B5D0U:
                    goto L_0208B5D0;
                }

                if ((switcher - 0x0208b542) < 174)
                {
                    throw Recomp.JumpError("FUN_0208B540", 0x0208B5BEU, value3);
                }

                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, value3);
                Recomp.TailJump(ctx, lr, saveLR);
            }

            // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((value3 & 1u) << 5), 0xff);
            // Ends the path through FUN_02087250; without this return, control would run on into
            // L_0208B5C0.
            return;
L_0208B5C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b5c0, 0x2, true);
            // With a zero change, only mode R6 = 1 calls FUN_02087204 (R0 = index word, R1 = 1, R2
            // = 0x73); any other mode goes straight to the epilogue.
            uint a8 = ctx.R6;
            uint b8 = 0x00000001U;
            uint result9 = a8 - b8;
            ctx.N = (int)result9 < 0;
            ctx.Z = result9 == 0;
            ctx.C = a8 >= b8;
            ctx.V = (int)((a8 ^ b8) & (a8 ^ result9)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208b5d0, true);
                goto L_0208B5D0;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208b5c0, 0x6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208b5d4);
            ctx.R0 = 0x021a5c98;
            ctx.R1 = 0x00000001U;
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000064U);
            uint value4 = 0x00000073U;
            ctx.N = (int)value4 < 0;
            ctx.Z = value4 == 0;
            ctx.R2 = value4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204, true);
            uint R14_return_value4 = 0x0208b5d1;
            ctx.R14 = R14_return_value4;
            Recomp.PushActiveCall(0x0208B5D0);
            Funcs.FUN_02087204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x0208B5D0U))
                {
                    return;
                }
            }

L_0208B5D0:
            Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x0208b5c0, 0x1, true);
            // This second epilogue is reached after FUN_02087204, from the R6 checks, or by
            // resume; it pops the same frame and applies the same return-address dispatch.
            uint a9 = ctx.R13;
            uint b9 = a9;
            ctx.R3 = Memory.Read32(b9);
            ctx.R4 = Memory.Read32(b9 + 0x00000004U);
            ctx.R5 = Memory.Read32(b9 + 0x00000008U);
            ctx.R6 = Memory.Read32(b9 + 0x0000000cU);
            ctx.R7 = Memory.Read32(b9 + 0x00000010U);
            uint value5 = Memory.Read32(b9 + 0x00000014U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(b9, 0x6, false);
            ctx.R13 = a9 + 0x00000018U;
            Scheduler.Cycles += CPUTiming.JumpCycles(value5, (value5 & 1u) != 0);
            if ((value5 & ~1u) != saveLR)
            {
                uint switcher = value5 & ~1u;
                switch (switcher)
                {
                case 0x0208B58EU:
                    goto L_0208B58E;
                case 0x0208B598U:
                    goto L_0208B598;
                case 0x0208B59AU:
                    goto L_0208B59A;
                case 0x0208B59CU:
                    goto L_0208B59C;
                case 0x0208B5C0U:
                    goto L_0208B5C0;
                case 0x0208B5D0U:
                    goto L_0208B5D0;
                }

                if ((switcher - 0x0208b542) < 174)
                {
                    throw Recomp.JumpError("FUN_0208B540", 0x0208B5D0U, value5);
                }

                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, value5);
                Recomp.TailJump(ctx, lr, saveLR);
            }

            // As in the first epilogue, the Thumb bit follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((value5 & 1u) << 5), 0xff);
        }
    }
}
