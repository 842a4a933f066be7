/*
 * Seven methods each run a short ARM Thumb routine against the registers and flags held in
 * RecompContext and the emulated memory reached through Word, Halfword, Read32, Write16 and
 * Write32. Every method records its entry, clears bit 0 of R14 to get the address it must return
 * to, and adds fetch and branch cycles to Scheduler.Cycles. Each runs pending events on entry once
 * Cycles reaches NextEvent. Most methods read fields of a structure pointed to by R0, then either
 * call another routine with R14 set to a resume point or jump to a fixed target. A fixed-target
 * jump leaves R14 untouched, so the target returns straight to the original caller. Methods that
 * call out wrap the call in PushActiveCall/PopActiveCall and, when entered with a pending resume,
 * go straight to the code after the call. At the end each method compares its exit address with
 * returnAddress; any other address goes to IndirectJump and TailJump, or throws if it falls inside
 * the method's own span and matches none of its labels.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /* 020D0334 - Function - FUN_020D0334() */
            public static void FUN_020D0334(RecompContext ctx)
            {
                // 34407220 is 0x020D0334, the address in the comment above the method. 34407250 is
                // the point just after the call below, and 34407076 passed to JumpCycles is
                // 0x020D02A4, the address of the called routine.
                Recomp.NoteEntry(34407220u);
                // Bit 0 of R14 carries the Thumb state, so it is cleared to get the plain address
                // that the epilogue compares against. For example, R14 = 0x02001235 gives
                // 0x02001234.
                uint returnAddress = ctx.R14 & 4294967294u;
                // A pending resume at 34407250 jumps straight to the epilogue, so a resumed call
                // stack finishes this routine without repeating the push or the call.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34407250u)) goto L_020d03a0;
                Scheduler.Cycles += CPUTiming.FetchCycles(34407200u, 6, true) + CPUTiming.FetchCycles(34407232u, 9, true);
                Recomp.NoteBlock(ctx, 34407220u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34407220u);
                }

                // Pushes R1, R2, R3 and R14 as four ascending words below SP, then lowers SP by
                // 16. The three register slots also serve as the stack words written below, and
                // the epilogue pops them back into R1 to R3. Those registers therefore come back
                // holding whatever the slots hold at that point, not their incoming values.
                uint r13Base = ctx.R13;
                uint r13WriteStart = r13Base - 16;
                Write32(r13WriteStart, ctx.R1);
                Write32(r13WriteStart + 4, ctx.R2);
                Write32(r13WriteStart + 8, ctx.R3);
                Write32(r13WriteStart + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13WriteStart, 4, true);
                ctx.R13 = r13Base - 16;
                // R3 = R1 + 0 copies the incoming R1, used below as the base of a block of words.
                // Adding zero leaves both C and V false, and N and Z are not touched.
                uint value_00 = ctx.R1;
                uint value_01 = 0;
                uint result_00 = value_00 + value_01;
                ctx.C = (result_00 < value_00);
                ctx.V = ((int)(value_00 ^ result_00) & (int)(value_01 ^ result_00)) < 0;
                ctx.R3 = result_00;
                // R2 keeps the word at offset 8 for the call. The word at offset 4 is only stored,
                // cut to its low 16 bits, into the halfword at R0+4; for example, 0x00012345
                // stores 0x2345.
                ctx.R1 = Word(ctx.R3 + 4);
                ctx.R2 = Word(ctx.R3 + 8);
                Write16(ctx.R0 + 4, (ushort)ctx.R1);
                // The words at offsets 16 and 20 become the stack words at SP and SP+4,
                // overwriting the saved R1 and R2 slots.
                ctx.R1 = Word(ctx.R3 + 16);
                Write32(ctx.R13, ctx.R1);
                ctx.R1 = Word(ctx.R3 + 20);
                Write32(ctx.R13 + 4, ctx.R1);
                // A zero, with N cleared and Z set, fills the third stack word at SP+8, which is
                // the saved R3 slot.
                ctx.R1 = 0;
                uint result_02 = ctx.R1 + 0;
                ctx.N = (int)result_02 < 0;
                ctx.Z = (result_02 == 0);
                ctx.R1 = result_02;
                Write32(ctx.R13 + 8, ctx.R1);
                // R3 is loaded last because it is the base pointer. Loading offset 12 into R3
                // before the offset 24 read would make that read use the wrong base.
                ctx.R1 = Word(ctx.R3 + 24);
                ctx.R3 = Word(ctx.R3 + 12);
                // Calls FUN_020D02A4 with R0 unchanged, R1 to R3 as loaded above and three words
                // on the stack. R14 = 34407251 is the resume address 34407250 with bit 0 set for
                // Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(34407076u, true);
                ctx.R14 = 34407251u;
                Recomp.PushActiveCall(34407250u);
                FUN_020D02A4(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this return point does not take over, the method
                // returns at once, leaving SP lowered and the pushed words still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34407250u)) return;

            // Reached after the call or directly on a pending resume; one extra cycle is charged
            // before the pop.
            L_020d03a0:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34407232u, 1, true);
                // Pops R1 to R3 and the saved return address from SP, then raises SP by 16 to undo
                // the push.
                uint r13ReadBase = ctx.R13;
                uint r13ReadStart = r13ReadBase;
                ctx.R1 = Read32(r13ReadStart); // pop dereference
                ctx.R2 = Read32(r13ReadStart + 4); // pop dereference
                ctx.R3 = Read32(r13ReadStart + 8); // pop dereference
                uint readVal_00 = Read32(r13ReadStart + 12); // pop dereference
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13ReadStart, 4, false);
                ctx.R13 = r13ReadBase + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(readVal_00, (readVal_00 & 1) != 0);
                if ((readVal_00 & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // The span 34407222 to 34407251 is this routine past its first instruction,
                    // and it has no label for such a target. A popped address in that span throws,
                    // while any other address is run through IndirectJump.
                    if ((readVal_00 & ~1u) >= 34407222u && (readVal_00 & ~1u) <= 34407251u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D0334", 34407250u, readVal_00);
                    }

                    // R14 is captured before IndirectJump runs, so TailJump receives the value R14
                    // had at the moment of the jump, together with returnAddress.
                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, readVal_00); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                // The mask 0xFFFFFFDF clears CPSR bit 5, the Thumb bit, and the OR copies bit 0 of
                // the return address into it. An odd return address leaves bit 5 set.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((readVal_00 & 1) << 5), 255);
            }

            /* 020D0354 - Function - FUN_020D0354() */
            public static void FUN_020D0354(RecompContext ctx)
            {
                // 34407252 is 0x020D0354. A pending resume may target any of four internal
                // addresses, and each maps to the label that continues from there.
                Recomp.NoteEntry(34407252u);
                uint returnAddress = ctx.R14 & 4294967294u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34407260u)) goto L_020d0358;
                    if (Recomp.TakePendingResume(34407262u)) goto L_020d0360;
                    if (Recomp.TakePendingResume(34407308u)) goto L_020d03b4;
                    if (Recomp.TakePendingResume(34407322u)) goto L_020d03c4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34407232u, 2, true);
                Recomp.NoteBlock(ctx, 34407252u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34407252u);
                }

                // Turns R1 into a flag: any nonzero value becomes 1 and zero stays 0, and each
                // path charges the branch it takes.
                uint zCheck = ctx.R1;
                ctx.Z = (zCheck == 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34407260u, true);
                    goto L_020d0358;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34407232u, 2, true);
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34407262u, true);
                goto L_020d0360;

            L_020d0358:
                Scheduler.Cycles += CPUTiming.FetchCycles(34407232u, 1, true);
                ctx.R1 = 0;

            L_020d0360:
                Scheduler.Cycles += CPUTiming.FetchCycles(34407232u, 1, true) + CPUTiming.FetchCycles(34407264u, 6, true);
                // R3 is the halfword at R0+16. Shifting left then right by 16 keeps the low 16
                // bits of the flag in R2. Shifting R3 left then right by 31 leaves only its bit 0
                // in R1, and these unsigned shifts copy no sign bit. For example, halfword 0x0007
                // with flag 0 gives R2 = 0 and R1 = 1.
                ctx.R3 = Halfword(ctx.R0 + 16);
                ctx.R1 = ctx.R1 << 16;
                ctx.R2 = ctx.R1 >> 16;
                ctx.R1 = ctx.R3 << 31;
                ctx.R1 = ctx.R1 >> 31;
                // Compares the wanted flag with the current bit 0. When they already match,
                // nothing is written and control goes straight to the return at L_020d03c4.
                uint result_04 = ctx.R2 - ctx.R1;
                ctx.N = (int)result_04 < 0;
                ctx.Z = (result_04 == 0);
                ctx.C = (ctx.R2 >= ctx.R1);
                ctx.V = ((int)(ctx.R2 ^ ctx.R1) & (int)(ctx.R2 ^ result_04)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34407322u, true);
                    goto L_020d03c4;
                }

                // Clears bit 0 of the halfword, ORs in the new flag and writes the result back.
                // With 0x0007 and flag 0, the stored value is 0x0006.
                Scheduler.Cycles += CPUTiming.FetchCycles(34407264u, 10, true);
                ctx.R1 = 1;
                ctx.R3 = ctx.R3 & ~ctx.R1;
                ctx.R1 = 1;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R2 = ctx.R2 | ctx.R3;
                Write16(ctx.R0 + 16, (ushort)ctx.R2);
                // Reads the halfword back and tests its bit 0: zero branches to L_020d03b4, and a
                // set bit continues below. C takes bit 30 of a value already shifted left by 31,
                // which is always zero, so C ends false.
                ctx.R2 = Halfword(ctx.R0 + 16);
                ctx.R2 = ctx.R2 << 31;
                uint value_03 = ctx.R2 >> 31;
                ctx.Z = (value_03 == 0);
                ctx.C = ((ctx.R2 & 0x40000000) != 0);
                ctx.R2 = value_03;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34407308u, true);
                    goto L_020d03b4;
                }

                // Bit set: follows the pointer at R0+8 and clears bits 8 and 9 of the word it
                // points to, since 4294966527 is 0xFFFFFCFF. For example, 0x00000345 becomes
                // 0x00000045; R0 keeps the result, and N and Z follow it.
                Scheduler.Cycles += CPUTiming.FetchCycles(34407296u, 6, true);
                ctx.R2 = Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34407324u);
                ctx.R0 = 4294966527u;
                ctx.R1 = Word(ctx.R2);
                uint and_06 = ctx.R0 & ctx.R1;
                ctx.N = (int)and_06 < 0;
                ctx.Z = (and_06 == 0);
                ctx.R0 = and_06;
                Write32(ctx.R2, ctx.R0);
                // Returns through R14, which nothing in this method writes, so on the plain path
                // the target equals returnAddress. The label checks let an R14 pointing at one of
                // this routine's own points continue there.
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    if ((jumpTarget & ~1u) == 34407260u)
                    {
                        goto L_020d0358;
                    }

                    if ((jumpTarget & ~1u) == 34407262u)
                    {
                        goto L_020d0360;
                    }

                    if ((jumpTarget & ~1u) == 34407308u)
                    {
                        goto L_020d03b4;
                    }

                    if ((jumpTarget & ~1u) == 34407322u)
                    {
                        goto L_020d03c4;
                    }

                    // Addresses from 34407254 to 34407327 lie inside this routine but match no
                    // label, so they throw.
                    if ((jumpTarget & ~1u) >= 34407254u && (jumpTarget & ~1u) <= 34407327u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D0354", 34407306u, jumpTarget);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
                return;

            // On the plain path this block is reached only when the old bit 0 was 1 and the flag
            // is 0, so R1 holds 1. The pointed-to word has bits 8 and 9 cleared and then R1 << 9
            // ORed in, which sets bit 9; for example, 0x00000345 becomes 0x00000245.
            L_020d03b4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34407296u, 7, true);
                ctx.R3 = Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34407324u);
                ctx.R0 = 4294966527u;
                uint dereference_06 = Word(ctx.R3);
                ctx.R2 = dereference_06 & ctx.R0;
                uint LOAD_2_01 = ctx.R1 << 9;
                // C receives bit 23 of R1, the last bit pushed out by a left shift of 9.
                ctx.C = (ctx.R1 & 0x800000) != 0;
                ctx.R0 = LOAD_2_01;
                uint value_04 = ctx.R0 | ctx.R2;
                ctx.N = (int)value_04 < 0;
                ctx.Z = (value_04 == 0);
                ctx.R0 = value_04;
                Write32(ctx.R3, ctx.R0);

            // Shared return for the match path and the bit-clear path. Each pass re-reads R14,
            // charging one fetch and one branch. Matching returnAddress breaks out to the Thumb
            // bit update, matching another label jumps there, and matching this label's own
            // address repeats the loop.
            L_020d03c4:
                uint readVal_06;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34407296u, 1, true);
                    readVal_06 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(readVal_06, (readVal_06 & 1) != 0);
                    if ((readVal_06 & ~1u) == returnAddress)
                    {
                        break;
                    }

                    if ((readVal_06 & ~1u) == 34407260u)
                    {
                        goto L_020d0358;
                    }

                    if ((readVal_06 & ~1u) == 34407262u)
                    {
                        goto L_020d0360;
                    }

                    if ((readVal_06 & ~1u) == 34407308u)
                    {
                        goto L_020d03b4;
                    }
                }
                while ((readVal_06 & ~1u) == 34407322u);

                // Any other target falls out of the loop and is handled as in the return through
                // R14 above.
                if ((readVal_06 & ~1u) != returnAddress)
                {
                    if ((readVal_06 & ~1u) >= 34407254u && (readVal_06 & ~1u) <= 34407327u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D0354", 34407322u, readVal_06);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, readVal_06); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }

            /* 020D03A0 - Function - FUN_020D03A0() */
            public static void FUN_020D03A0(RecompContext ctx)
            {
                // 34407328 is 0x020D03A0. The block runs unless a resume is pending at 34407354,
                // the point after the call; in that case control goes straight to the epilogue.
                Recomp.NoteEntry(34407328u);
                uint returnAddress = ctx.R14 & 4294967294u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34407354u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34407328u, 6, true);
                    Recomp.NoteBlock(ctx, 34407328u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 34407328u);
                    }

                    // Saves R3, R4, R5 and R14 below SP. R4 and R5 hold the incoming R2 and R1
                    // across the call, and all three are restored from the stack at the end.
                    uint r13Base = ctx.R13;
                    uint r13WriteStart = r13Base - 16;
                    Write32(r13WriteStart, ctx.R3);
                    Write32(r13WriteStart + 4, ctx.R4);
                    Write32(r13WriteStart + 8, ctx.R5);
                    Write32(r13WriteStart + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13WriteStart, 4, true);
                    ctx.R13 = r13Base - 16;
                    // R0 becomes the word at R0+12 and is compared with zero. A zero skips the
                    // call, so the method returns 0 in R0, with R1 and R2 as they came in and R3
                    // to R5 restored.
                    ctx.R0 = Word(ctx.R0 + 12);
                    ctx.R5 = ctx.R1;
                    ctx.R4 = ctx.R2;
                    uint result_00 = ctx.R0 - 0;
                    ctx.N = (int)result_00 < 0;
                    ctx.Z = (result_00 == 0);
                    ctx.C = (ctx.R0 >= 0u);
                    ctx.V = ((int)(ctx.R0 ^ 0) & (int)(ctx.R0 ^ result_00)) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34407354u, true);
                        goto L_020d03ba;
                    }

                    // Nonzero: stores the incoming R3 into the word at SP, the slot already
                    // holding the saved R3. It then loads R0 from offset 4 of the object found at
                    // offset 12 and sets R1 = 1 and R2 = the incoming R1.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34407328u, 7, true);
                    Write32(ctx.R13, ctx.R3);
                    ctx.R0 = Word(ctx.R0 + 4);
                    ctx.R1 = 1;
                    ctx.R2 = ctx.R5;
                    uint value_00 = ctx.R4;
                    uint value_02 = 0;
                    // R3 = R4 + 0 passes the incoming R2 as a flag-setting copy: N and Z follow
                    // the value, and C and V end false.
                    uint result_02 = value_00 + value_02;
                    ctx.N = (int)result_02 < 0;
                    ctx.Z = (result_02 == 0);
                    ctx.C = (result_02 < value_00);
                    ctx.V = ((int)(value_00 ^ result_02) & (int)(value_02 ^ result_02)) < 0;
                    ctx.R3 = result_02;
                    // 33924156 is 0x0205A43C, the callee. R14 = 34407355 marks the resume point
                    // 34407354 as Thumb.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33924156u, true);
                    ctx.R14 = 34407355u;
                    Recomp.PushActiveCall(34407354u);
                    FUN_0205A43C(ctx);
                    Recomp.PopActiveCall();
                    // An unwinding callee that this point does not resume ends the method here,
                    // before the pop.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34407354u)) return;
                }

            // Pops R3 to R5 and the return address and restores SP. R0 keeps whatever the callee
            // left, or the zero from the test.
            L_020d03ba:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34407328u, 1, true);
                uint r13ReadBase = ctx.R13;
                uint r13ReadStart = r13ReadBase;
                ctx.R3 = Read32(r13ReadStart); // pop dereference
                ctx.R4 = Read32(r13ReadStart + 4); // pop dereference
                ctx.R5 = Read32(r13ReadStart + 8); // pop dereference
                uint readVal_02 = Read32(r13ReadStart + 12); // pop dereference
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13ReadStart, 4, false);
                ctx.R13 = r13ReadBase + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(readVal_02, (readVal_02 & 1) != 0);
                if ((readVal_02 & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // A popped address equal to the resume point 34407354 re-enters the epilogue
                    // and pops again from the new SP. Other addresses from 34407330 to 34407355
                    // throw.
                    if ((readVal_02 & ~1u) == 34407354u)
                    {
                        goto L_020d03ba;
                    }

                    if ((readVal_02 & ~1u) >= 34407330u && (readVal_02 & ~1u) <= 34407355u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D03A0", 34407354u, readVal_02);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, readVal_02); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((readVal_02 & 1) << 5), 255);
            }

            /* 020D03BC - Function - FUN_020D03BC() */
            public static void FUN_020D03BC(RecompContext ctx)
            {
                // Does no stack work and makes no call. It loads R0 from R0+8, moves the incoming
                // R1 to R2, zeroes R1 and jumps to the fixed target 34013561.
                Recomp.NoteEntry(34407356u);
                uint returnAddress = ctx.R14 & 4294967294u;
                Scheduler.Cycles += CPUTiming.FetchCycles(34407328u, 2, true) + CPUTiming.FetchCycles(34407360u, 3, true);
                Recomp.NoteBlock(ctx, 34407356u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34407356u);
                }

                ctx.R0 = Word(ctx.R0 + 8);
                // R2 = R1 + 0 sets only C and V, both false. The zero move that follows sets N
                // false and Z true.
                uint value_00 = ctx.R1;
                uint value_02 = 0;
                uint result_02 = value_00 + value_02;
                ctx.C = (result_02 < value_00);
                ctx.V = ((int)(value_00 ^ result_02) & (int)(value_02 ^ result_02)) < 0;
                ctx.R2 = result_02;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34407368u);
                // 34013561 is odd, so the target runs in Thumb state. R14 is left as it came in,
                // so that routine returns straight to this method's caller.
                ctx.R3 = 34013561u;
                uint value_06 = 0;
                ctx.N = (int)value_06 < 0;
                ctx.Z = (value_06 == 0);
                ctx.R1 = value_06;
                uint jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // The guarded span is 34407358 to 34407371; the fixed target lies outside it,
                    // so it goes through IndirectJump and TailJump.
                    if ((jumpTarget & ~1u) >= 34407358u && (jumpTarget & ~1u) <= 34407371u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D03BC", 34407364u, jumpTarget);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }

            /* 020D03CC - Function - FUN_020D03CC() */
            public static void FUN_020D03CC(RecompContext ctx)
            {
                // Loads R0 from R0+8 and jumps to the fixed Thumb target 33917869. R1, R2 and R14
                // are as passed in, and R3 is left holding the target.
                Recomp.NoteEntry(34407372u);
                uint returnAddress = ctx.R14 & 4294967294u;
                Scheduler.Cycles += CPUTiming.FetchCycles(34407360u, 3, true);
                Recomp.NoteBlock(ctx, 34407372u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34407372u);
                }

                ctx.R0 = Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34407380u);
                ctx.R3 = 33917869u;
                uint jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // The guarded span here is 34407374 to 34407383.
                    if ((jumpTarget & ~1u) >= 34407374u && (jumpTarget & ~1u) <= 34407383u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D03CC", 34407376u, jumpTarget);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }

            /* 020D03D8 - Function - FUN_020D03D8() */
            public static void FUN_020D03D8(RecompContext ctx)
            {
                // Same shape as FUN_020D03CC but with target 34407197: R0 is replaced by the word
                // at R0+8, and R3 holds the target when it runs.
                Recomp.NoteEntry(34407384u);
                uint returnAddress = ctx.R14 & 4294967294u;
                Scheduler.Cycles += CPUTiming.FetchCycles(34407360u, 3, true);
                Recomp.NoteBlock(ctx, 34407384u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34407384u);
                }

                ctx.R0 = Word(ctx.R0 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34407392u);
                ctx.R3 = 34407197u;
                uint jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                if ((jumpTarget & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // 34407197 with bit 0 cleared is 34407196, below this span of 34407386 to
                    // 34407395, so the target is passed to IndirectJump rather than thrown.
                    if ((jumpTarget & ~1u) >= 34407386u && (jumpTarget & ~1u) <= 34407395u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D03D8", 34407388u, jumpTarget);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
            }

            /* 020D03E4 - Function - FUN_020D03E4() */
            public static void FUN_020D03E4(RecompContext ctx)
            {
                // A resume at 34407424, the point after the call to FUN_020D0440, skips the setup
                // and the call.
                Recomp.NoteEntry(34407396u);
                uint returnAddress = ctx.R14 & 4294967294u;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34407424u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34407392u, 14, true);
                    Recomp.NoteBlock(ctx, 34407396u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 34407396u);
                    }

                    // Saves R3, R4, R5 and R14. R4 holds the incoming R0 and R5 a pointer 12 bytes
                    // into the same object, and both are restored from the stack before returning.
                    uint r13Base = ctx.R13;
                    uint r13WriteStart = r13Base - 16;
                    Write32(r13WriteStart, ctx.R3);
                    Write32(r13WriteStart + 4, ctx.R4);
                    Write32(r13WriteStart + 8, ctx.R5);
                    Write32(r13WriteStart + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13WriteStart, 4, true);
                    ctx.R13 = r13Base - 16;
                    ctx.R4 = ctx.R0;
                    // Zeroes the halfword at R0+6, then loads the constant 34679192, which is
                    // stored into the object's first word once R5 is set.
                    ctx.R2 = 0;
                    Write16(ctx.R4 + 6, (ushort)ctx.R2);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34407428u);
                    ctx.R2 = 34679192u;
                    ctx.R5 = ctx.R4;
                    // R5 = R4 + 12 sets C and V from the add. For an object at 0x02100000, R5 is
                    // 0x0210000C.
                    uint value_02 = ctx.R5;
                    uint value_03 = 12;
                    uint result_04 = value_02 + value_03;
                    ctx.C = (result_04 < value_02);
                    ctx.V = ((int)(value_02 ^ result_04) & (int)(value_03 ^ result_04)) < 0;
                    ctx.R5 = result_04;
                    Write32(ctx.R4, ctx.R2);
                    // R5 + 60 is offset 72 of the object. 4294966271 is 0xFFFFFBFF, so the word
                    // there loses bit 10; for example, 0x00000600 becomes 0x00000200. R2 keeps the
                    // masked value and R3 the old one when the call starts.
                    ctx.R3 = Word(ctx.R5 + 60);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34407432u);
                    ctx.R2 = 4294966271u;
                    uint value_04 = ctx.R2;
                    uint value_05 = ctx.R3;
                    uint result_06 = value_04 & value_05;
                    ctx.N = (int)result_06 < 0;
                    ctx.Z = (result_06 == 0);
                    ctx.R2 = result_06;
                    Write32(ctx.R5 + 60, ctx.R2);
                    // 34407488 is 0x020D0440, the callee. It is entered with R0 still the object,
                    // R5 pointing at offset 12 and R14 = 34407425, the Thumb form of the resume
                    // point.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34407488u, true);
                    ctx.R14 = 34407425u;
                    Recomp.PushActiveCall(34407424u);
                    FUN_020D0440(ctx);
                    Recomp.PopActiveCall();
                    // If unwinding is not resumed here, the method returns before restoring R0 or
                    // popping the stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34407424u)) return;
                }

                // R0 = R4 + 0 returns whatever R4 holds after the call; R4 was set to the incoming
                // R0 before it. The add sets N and Z from that value and clears C and V.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34407424u, 2, true);
                uint value_04_12 = ctx.R4;
                uint value_05_12 = 0;
                uint result_08 = value_04_12 + value_05_12;
                ctx.N = (int)result_08 < 0;
                ctx.Z = (result_08 == 0);
                ctx.C = (result_08 < value_04_12);
                ctx.V = ((int)(value_04_12 ^ result_08) & (int)(value_05_12 ^ result_08)) < 0;
                ctx.R0 = result_08;
                // Pops R3 to R5 and the saved return address, then restores SP.
                uint r13ReadBase = ctx.R13;
                uint r13ReadStart = r13ReadBase;
                ctx.R3 = Read32(r13ReadStart); // pop dereference
                ctx.R4 = Read32(r13ReadStart + 4); // pop dereference
                ctx.R5 = Read32(r13ReadStart + 8); // pop dereference
                uint readVal_04 = Read32(r13ReadStart + 12); // pop dereference
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13ReadStart, 4, false);
                ctx.R13 = r13ReadBase + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(readVal_04, (readVal_04 & 1) != 0);
                if ((readVal_04 & ~1u) != returnAddress) // this check makes jumping to the label inside itself possible
                {
                    // Addresses from 34407398 to 34407435 lie inside this routine, resume point
                    // included, and throw here instead of re-entering it.
                    if ((readVal_04 & ~1u) >= 34407398u && (readVal_04 & ~1u) <= 34407435u) // is jump target inside of self
                    {
                        throw Recomp.JumpError("FUN_020D03E4", 34407426u, readVal_04);
                    }

                    uint linkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, readVal_04); // Possibility of jump table
                    Recomp.TailJump(ctx, linkRegister, returnAddress);
                }

                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((readVal_04 & 1) << 5), 255);
            }
        }
    }
}
