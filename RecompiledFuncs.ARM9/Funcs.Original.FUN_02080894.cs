/*
 * Runs an ARM9 routine against the register context ctx as address-labelled blocks, picked by a
 * switch inside a loop, so a pending resume can restart it at any post-call or loop block. It
 * pushes R3–R7 and LR and clears offset 72 of the record at 35276784. It then calls FUN_020C9EE4
 * with R0=6 and R1=0; on a zero result, offsets 48 and 40 are filled from two FUN_020185E8 calls,
 * and otherwise they are zeroed. Next it stores a table word at offset 120, calls FUN_0206BF14,
 * and walks a byte list, writing each nonzero byte minus one into 48-byte entries at the R0 that
 * call left. Every step adds its cost to Scheduler.Cycles, and the popped return address decides
 * how control leaves.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02080894(RecompContext ctx)
        {
            Recomp.NoteEntry(34080916);
            // The caller's return address with bit 0 cleared; at exit, a popped address equal to
            // this counts as a plain return to the caller.
            uint alCS = ctx.R14 & ~0x1u; /* CALLBACK_STACK */
            uint block = 34080916u;
            // With a resume pending, the first label that TakePendingResume accepts becomes the
            // starting block; if none is accepted, or none is pending, execution starts at the
            // entry block. Each listed label is a block entered after a call returns or inside the
            // trailing loop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34080932))
                    block = 34080932u;
                else if (Recomp.TakePendingResume(34080950))
                    block = 34080950u;
                else if (Recomp.TakePendingResume(34080960))
                    block = 34080960u;
                else if (Recomp.TakePendingResume(34080986))
                    block = 34080986u;
                else if (Recomp.TakePendingResume(34080990))
                    block = 34080990u;
                else if (Recomp.TakePendingResume(34081030))
                    block = 34081030u;
                else if (Recomp.TakePendingResume(34081080))
                    block = 34081080u;
                else if (Recomp.TakePendingResume(34081096))
                    block = 34081096u;
                else if (Recomp.TakePendingResume(34081098))
                    block = 34081098u;
            }

            // Each case runs one straight-line block, sets block to its successor and breaks back
            // to the switch; the loop ends only through a return or a thrown jump error.
            while (true)
            {
                switch (block)
                {
                    case 34080916u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080896u, 6, true) + CPUTiming.FetchCycles(34080928u, 2, true); /* FETCH */
                        Recomp.NoteBlock(ctx, 34080916u);
                        // Scheduler events are serviced before the block body once the cycle count
                        // reaches NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 34080916u);
                        uint sp18 = ctx.R13;
                        // Six words are pushed below the stack pointer, R3 lowest and LR highest,
                        // in the order the exit block pops them; SequentialSaving then takes back
                        // the discount for sequential accesses.
                        uint t5 = sp18 - (24u << 0);
                        Memory.Write32(t5, ctx.R3);
                        Memory.Write32(t5 + 4, ctx.R4);
                        Memory.Write32(t5 + 8, ctx.R5);
                        Memory.Write32(t5 + 12, ctx.R6);
                        Memory.Write32(t5 + 16, ctx.R7);
                        Memory.Write32(t5 + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(t5, 6, true); /* MULTI */
                        ctx.R13 = sp18 - (24u << 0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081108u); /* LDRc */
                        // R4 is the base of the record written by the following blocks; later
                        // blocks use it unchanged, and block 34080990 reloads the same value.
                        ctx.R4 = 35276784u;
                        ctx.R6 = 0u;
                        ctx.R0 = 6u;
                        uint t4 = 0u;
                        ctx.N = (int)t4 < 0;
                        ctx.Z = t4 == 0u;
                        ctx.R1 = t4;
                        Memory.Write32(ctx.R4 + 72, ctx.R6);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34381540u, true); /* BL */
                        // R14 gets the post-call label plus one, so bit 0 marks Thumb state for
                        // the return, while PushActiveCall and PopActiveCall bracket the call with
                        // the plain label.
                        ctx.R14 = 34080933u;
                        Recomp.PushActiveCall(34080932u);
                        Funcs.FUN_020C9EE4(ctx);
                        Recomp.PopActiveCall();
                        // When the callee is unwinding, this routine goes on only if TryResumeAt
                        // accepts the post-call block; otherwise it returns at once, leaving its
                        // 24-byte frame on the guest stack.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34080932u))
                            return;
                        block = 34080932u;
                        break;
                    }
                    case 34080932u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080928u, 2, true); /* FETCH */
                        uint t4398 = ctx.R0;
                        ctx.Z = t4398 == 0u;
                        // A nonzero result from FUN_020C9EE4 skips both FUN_020185E8 calls and
                        // goes to the block that zeroes offsets 48 and 40.
                        if (!(ctx.Z))
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34080986u, true); /* BNE */
                            block = 34080986u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080928u, 7, true) + CPUTiming.ReadWordCycles(34081112u); /* FETCH + LDRc */
                        ctx.R0 = 35256432u;
                        ctx.R1 = 12u;
                        // R5, the byte at 35256432, is passed as R0 to both FUN_020185E8 calls
                        // with R1=12; R7 keeps 12 as the row size of the table read in block
                        // 34080960.
                        ctx.R5 = Memory.Read8(ctx.R0);
                        ctx.R7 = 12u;
                        uint t3378 = ctx.R5;
                        uint t3379 = 0u;
                        // Adding zero works as a flag-setting move: for R5=7 the result is 7 with
                        // N=0 and Z=0, and C and V are always false because adding zero can't
                        // carry or overflow.
                        uint t3380 = t3378 + t3379;
                        ctx.N = (int)t3380 < 0;
                        ctx.Z = t3380 == 0u;
                        ctx.C = t3380 < t3378;
                        ctx.V = ((int)(((((int)t3378) ^ ((int)t3380)) & (((int)t3379) ^ ((int)t3380)))) < 0);
                        ctx.R0 = t3380;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false); /* BL */
                        ctx.R14 = 34080951u;
                        Recomp.PushActiveCall(34080950u);
                        Funcs.FUN_020185E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34080950u))
                            return;
                        block = 34080950u;
                        break;
                    }
                    case 34080950u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080928u, 5, true); /* FETCH */
                        // Offset 48 keeps the R1 returned by the first FUN_020185E8 call; the
                        // second call, again with R0=R5 and R1=12, supplies the R0 stored at
                        // offset 40 in the next block.
                        Memory.Write32(ctx.R4 + 48, ctx.R1);
                        uint t4384 = ctx.R5;
                        uint t4385 = 0u;
                        uint t4386 = t4384 + t4385;
                        ctx.C = t4386 < t4384;
                        ctx.V = ((int)(((((int)t4384) ^ ((int)t4386)) & (((int)t4385) ^ ((int)t4386)))) < 0);
                        ctx.R0 = t4386;
                        uint t2666 = 12u;
                        ctx.N = (int)t2666 < 0;
                        ctx.Z = t2666 == 0u;
                        ctx.R1 = t2666;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false); /* BL */
                        ctx.R14 = 34080961u;
                        Recomp.PushActiveCall(34080960u);
                        Funcs.FUN_020185E8(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34080960u))
                            return;
                        block = 34080960u;
                        break;
                    }
                    case 34080960u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080960u, 11, true); /* FETCH */
                        Memory.Write32(ctx.R4 + 40, ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081116u); /* LDRc(2) */
                        ctx.R0 = 35256244u;
                        // A byte is looked up in a table of 12-byte rows, with the row taken from
                        // the byte at 35256244 and the column from offset 48: row 2 and column 5
                        // read 35256512 + 2*12 + 5 = 35256541.
                        ctx.R1 = Loads.Word(ctx.R4 + 48);
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.R2 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081120u); /* LDRc */
                        ctx.R0 = 35256512u;
                        uint t2671 = ctx.R7 * ctx.R2;
                        ctx.R2 = t2671;
                        ctx.R0 = ctx.R0 + ctx.R2;
                        ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                        uint t4387 = ctx.R0;
                        ctx.Z = t4387 == 0u;
                        // A zero byte clears offset 48 before joining block 34080990; a nonzero
                        // one leaves the stored column in place.
                        if (!(ctx.Z))
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34080990u, true); /* BNE */
                            block = 34080990u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080960u, 2, true); /* FETCH */
                        Memory.Write32(ctx.R4 + 48, ctx.R6);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34080990u, true); /* B */
                        block = 34080990u;
                        break;
                    }
                    case 34080986u:
                    {
                        // Reached when FUN_020C9EE4 returned nonzero; both stored values are
                        // cleared, then control falls into the shared block.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080960u, 2, true); /* FETCH */
                        Memory.Write32(ctx.R4 + 48, ctx.R6);
                        Memory.Write32(ctx.R4 + 40, ctx.R6);
                        block = 34080990u;
                        break;
                    }
                    case 34080990u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34080960u, 1, true) + CPUTiming.FetchCycles(34080992u, 16, true) + CPUTiming.FetchCycles(34081024u, 3, true) + CPUTiming.ReadWordCycles(34081124u); /* FETCH(3) + LDRc */
                        // The word at 35276912 and offset 108 are cleared, and the byte at
                        // 35256244 indexes two tables of 36-byte rows: offset 120 gets the word at
                        // 34627868 + index*36, and R2 the word at 34627872 + index*36. Index 3,
                        // for example, gives a row offset of 108.
                        ctx.R0 = 35276912u;
                        ctx.R5 = 0u;
                        Memory.Write32(ctx.R0, ctx.R5);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081116u); /* LDRc(2) */
                        ctx.R0 = 35256244u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081108u); /* LDRc */
                        ctx.R4 = 35276784u;
                        ctx.R1 = Memory.Read8(ctx.R0);
                        ctx.R0 = 36u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081128u); /* LDRc(2) */
                        ctx.R6 = 35250688u;
                        // The zero add sets only C and V, both false; N and Z come from the move
                        // of 1 into R1 just after.
                        uint t4388 = ctx.R1;
                        uint t4389 = 0u;
                        uint t4390 = t4388 + t4389;
                        ctx.C = t4390 < t4388;
                        ctx.V = ((int)(((((int)t4388) ^ ((int)t4390)) & (((int)t4389) ^ ((int)t4390)))) < 0);
                        ctx.R2 = t4390;
                        uint t2677 = ctx.R0 * ctx.R2;
                        ctx.R2 = t2677;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081132u); /* LDRc */
                        ctx.R0 = 34627868u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081136u); /* LDRc */
                        ctx.R3 = 34627872u;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                        uint t4391 = 1u;
                        ctx.N = (int)t4391 < 0;
                        ctx.Z = t4391 == 0u;
                        ctx.R1 = t4391;
                        Memory.Write32(ctx.R4 + 120, ctx.R0);
                        Memory.Write32(ctx.R4 + 108, ctx.R5);
                        // FUN_0206BF14 receives R0 = the word at 35250688, R1 = 1, R2 = the table
                        // word, and R3 still holding the table base 34627872.
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
                        Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true); /* BL */
                        ctx.R14 = 34081031u;
                        Recomp.PushActiveCall(34081030u);
                        Funcs.FUN_0206BF14(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34081030u))
                            return;
                        block = 34081030u;
                        break;
                    }
                    case 34081030u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34081024u, 13, true) + CPUTiming.FetchCycles(34081056u, 12, true); /* FETCH(2) */
                        // The word at 35250688 addresses an array of 48-byte entries; entry number
                        // [R4+108] gets 10 at offset 20 and R5 (zero) at offset 32, and for entry
                        // 0 these land at base+20 and base+32. The entry number is read from
                        // memory again for the second store.
                        ctx.R7 = Loads.Word(ctx.R4 + 108);
                        ctx.R3 = 48u;
                        ctx.R1 = Loads.Word(ctx.R6);
                        uint t2682 = ctx.R7 * ctx.R3;
                        ctx.R3 = t2682;
                        ctx.R2 = 10u;
                        ctx.R1 = ctx.R1 + ctx.R3;
                        Memory.Write32(ctx.R1 + 20, ctx.R2);
                        ctx.R2 = Loads.Word(ctx.R4 + 108);
                        ctx.R1 = 48u;
                        uint t4002 = ctx.R2 * ctx.R1;
                        ctx.R1 = t4002;
                        ctx.R3 = Loads.Word(ctx.R6);
                        ctx.R2 = 12u;
                        ctx.R1 = ctx.R3 + ctx.R1;
                        Memory.Write32(ctx.R1 + 32, ctx.R5);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081116u); /* LDRc(2) */
                        // Loop setup: R2 = 35256512 + row*12 is the byte list, R1 = 34627852 +
                        // row*36 is the row whose offset 32 holds the count, and R3 = 48 is the
                        // entry stride. R0 is still the value FUN_0206BF14 returned, and R5, zero
                        // since block 34080990, is the counter.
                        ctx.R1 = 35256244u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081120u); /* LDRc */
                        ctx.R3 = 35256512u;
                        ctx.R1 = Memory.Read8(ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34081140u); /* LDRc */
                        ctx.R4 = 34627852u;
                        uint t4004 = ctx.R1 * ctx.R2;
                        ctx.R2 = t4004;
                        ctx.R2 = ctx.R3 + ctx.R2;
                        ctx.R3 = 36u;
                        uint t2688 = ctx.R1 * ctx.R3;
                        ctx.R3 = t2688;
                        ctx.R1 = ctx.R4 + ctx.R3;
                        ctx.R3 = 48u;
                        // Entering at the test means a count of zero or less runs no iteration.
                        Scheduler.Cycles += CPUTiming.JumpCycles(34081098u, true); /* B */
                        block = 34081098u;
                        break;
                    }
                    case 34081080u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34081056u, 3, true); /* FETCH */
                        // The event check at the loop head runs on every iteration, so a long list
                        // still lets scheduler events through.
                        Recomp.NoteBlock(ctx, 34081080u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 34081080u);
                        // Byte R5 of the list is read; a zero byte is skipped, and any other byte
                        // minus one goes to offset 36 of entry R5 at R0. For R5=2 and byte 4, the
                        // value 3 is written at R0 + 96 + 36.
                        ctx.R4 = Memory.Read8(ctx.R2 + ctx.R5);
                        uint t2690 = ctx.R4;
                        ctx.Z = t2690 == 0u;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34081096u, true); /* BEQ */
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34081056u, 1, true) + CPUTiming.FetchCycles(34081088u, 4, true); /* FETCH(2) */
                            ctx.R6 = ctx.R4 - 1u;
                            ctx.R4 = ctx.R5;
                            uint t4016 = ctx.R3 * ctx.R4;
                            ctx.R4 = t4016;
                            ctx.R4 = ctx.R0 + ctx.R4;
                            Memory.Write32(ctx.R4 + 36, ctx.R6);
                        }
                        block = 34081096u;
                        break;
                    }
                    case 34081096u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34081088u, 1, true); /* FETCH */
                        // The counter increment is reached from both paths of the previous block.
                        ctx.R5 = ctx.R5 + 1u;
                        block = 34081098u;
                        break;
                    }
                    case 34081098u:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34081088u, 3, true); /* FETCH */
                        // The count is read again from offset 32 of the 36-byte row on every test,
                        // and the signed compare loops while R5 < count. With R5=0 and count 3,
                        // 0-3 gives N=1 and V=0, so N != V and the loop goes on; with R5=3, the
                        // result 0 gives N=V=0 and the loop ends.
                        ctx.R4 = Loads.Word(ctx.R1 + 32);
                        uint t4389 = ctx.R5;
                        uint t4390 = ctx.R4;
                        uint t4391 = t4389 - t4390;
                        ctx.N = (int)t4391 < 0;
                        ctx.Z = t4391 == 0u;
                        ctx.C = t4389 >= t4390;
                        ctx.V = ((int)(((((int)t4389) ^ ((int)t4390)) & (((int)t4389) ^ ((int)t4391)))) < 0);
                        if (ctx.N != ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34081080u, true); /* BLT */
                            block = 34081080u;
                            break;
                        }

                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34081088u, 1, true);
                        // The pop reads back R3–R7 and the saved LR from the six words pushed at
                        // entry and releases the 24 bytes.
                        uint t2696 = ctx.R13;
                        uint t2697 = (0u << 0) + (0u << 2) + t2696;
                        ctx.R3 = Memory.Read32(t2697);
                        ctx.R4 = Memory.Read32(t2697 + 4);
                        ctx.R5 = Memory.Read32(t2697 + 8);
                        ctx.R6 = Memory.Read32(t2697 + 12);
                        ctx.R7 = Memory.Read32(t2697 + 16);
                        uint t4393 = Memory.Read32(t2697 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(t2697, 6, false); /* MULTI */
                        ctx.R13 = t2696 + (24u << 0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(t4393, (t4393 & 1) != 0); /* MOV */
                        if ((t4393 & ~0x1u) == alCS)
                        {
                            // On a plain return, CPSR bit 5 (Thumb) is set from bit 0 of the return
                            // address.
                            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t4393 & 1u) << 5, 255);
                            return;
                        }
                        // A return address that lands on one of this routine's block labels goes
                        // on in the switch instead of leaving.
                        uint t3418 = (t4393 & ~0x1u); /* JUMP_TABLE */
                        if (t3418 == 34080986u || t3418 == 34080990u || t3418 == 34081080u || t3418 == 34081096u || t3418 == 34081098u)
                        {
                            block = t3418;
                            break;
                        }
                        // Any other target inside the 0xE2-byte window starting two bytes past the
                        // entry is not a block label and raises a jump error. A target outside it
                        // goes through IndirectJump, then through TailJump with the R14 read
                        // before the jump and alCS, and finally the Thumb bit is set from bit 0 of
                        // the target.
                        if ((t4393 & ~0x1u) - 34080918 < 0xE2u)
                            throw Recomp.JumpError("FUN_02080894", 34081104u, t4393);
                        uint t4392 = ctx.R14;
                        Recomp.IndirectJump(ctx, t4393);
                        Recomp.TailJump(ctx, t4392, alCS);
                        ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t4393 & 1u) << 5, 255);
                        return;
                    }
                }
            }
        }
    }
}
