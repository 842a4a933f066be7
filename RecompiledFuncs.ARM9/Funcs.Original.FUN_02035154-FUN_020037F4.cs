/*
 * Runs six ARM/Thumb routines against a RecompContext. Registers, condition flags and CPSR live on
 * ctx, memory goes through Memory and Loads, and Scheduler.Cycles is charged for fetches, jumps
 * and multi-word transfers. Each routine that builds a frame pushes its saved pair and does its
 * work. It then pops the return address and compares it with the LR value held at entry; a
 * mismatch leads to IndirectJump and TailJump, or to JumpError. Calls between routines are
 * bracketed by PushActiveCall and PopActiveCall, and a pending resume lets a routine skip straight
 * to the code after a given call. FUN_020037C4 and FUN_020037DC test bits of the word that
 * FUN_02003788 reads or fills in, and FUN_02003788 gets part of its fill value from FUN_020037B0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves the incoming R0 in R4 and calls FUN_020A532C. It then builds a 16-byte stack
        /// buffer holding that callee's R0 at offsets 0 and 8 and the saved argument at offsets 4
        /// and 12. FUN_02034FD4 is called with R0 pointing at the buffer and R1 = 0. The buffer is
        /// released afterwards and the routine returns R0 = 0.
        /// </summary>
        public static void FUN_02035154(RecompContext ctx)
        {
            Recomp.NoteEntry(33771860u);
            // Expected return address with the Thumb bit removed, so it can be compared with the
            // popped LR after the same masking; e.g. an LR of 33771871 gives 33771870.
            uint return_addr145 = (uint)(ctx.R14 & 4294967294u);
            // Each TakePendingResume checks one call-return address, and a match jumps to the
            // label after that call. This skips the prologue and all earlier steps, so registers
            // and stack must already hold the state they had at that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33771870u)) { goto L0; }
                if (Recomp.TakePendingResume(33771888u)) { goto L1; }
            }
            // HandleEvents runs only once the count reaches Scheduler.NextEvent, and in this
            // routine only at entry; later blocks add cycles without checking again.
            Scheduler.Cycles += CPUTiming.FetchCycles(33771840u, 5, true);
            Recomp.NoteBlock(ctx, 33771860u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33771860u); }
            uint _rec_raw_0000351c = ctx.R13;
            uint addr0 = _rec_raw_0000351c - 8;
            // Push of R4 and LR, with R4 in the lower word and LR above it, then SP drops by 8;
            // SequentialSaving subtracts a saving for the two-word transfer.
            Memory.Write32(addr0 + 0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = _rec_raw_0000351c - 8;
            ctx.R13 = (ctx.R13 - 16);
            // Adding 0 copies R0 into R4 and sets N and Z from the value, while C and V always end
            // up false because adding 0 cannot carry or overflow.
            uint left0 = ctx.R0;
            uint right0 = 0u;
            uint result0 = (left0 + right0);
            ctx.N = ((int)result0 < 0);
            ctx.Z = (result0 == 0u);
            ctx.C = (result0 < left0);
            ctx.V = ((((int)((left0 ^ result0) & (right0 ^ result0))) < 0));
            ctx.R4 = result0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33771871u;
            Recomp.PushActiveCall(33771870u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the routine returns at once
            // without its epilogue, leaving its 24-byte frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33771870u)) { return; }
        L0: ;
            // The cycles for the block after the call are charged after the resume label, so a
            // resumed run pays for them too.
            Scheduler.Cycles += CPUTiming.FetchCycles(33771840u, 1, true) + CPUTiming.FetchCycles(33771872u, 8, true);
            // R1 keeps the buffer address while R0, the callee result, is stored twice before R0
            // is overwritten with that address.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint left1 = ctx.R1;
            uint right1 = 0u;
            // Adding 0 moves the buffer address into R0 with C and V cleared; N and Z then come
            // from the move of 0 into R1.
            uint result1 = (left1 + right1);
            ctx.C = (result1 < left1);
            ctx.V = ((((int)((left1 ^ result1) & (right1 ^ result1))) < 0));
            ctx.R0 = result1;
            uint value0 = 0u;
            ctx.N = ((int)value0 < 0);
            ctx.Z = (value0 == 0u);
            ctx.R1 = value0;
            // After these stores the buffer reads, by offset: 0 callee result, 4 argument, 8
            // callee result, 12 argument.
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33771476u, true);
            ctx.R14 = 33771889u;
            Recomp.PushActiveCall(33771888u);
            Funcs.FUN_02034FD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33771888u)) { return; }
        L1: ;
            // Whatever FUN_02034FD4 returned in R0 is discarded here and replaced by 0.
            Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33771872u, 3, true);
            uint value1 = 0u;
            ctx.N = ((int)value1 < 0);
            ctx.Z = (value1 == 0u);
            ctx.R0 = value1;
            ctx.R13 = (ctx.R13 + 16);
            uint pop0 = ctx.R13;
            uint _rec_raw_000035a8 = pop0;
            ctx.R4 = Memory.Read32(_rec_raw_000035a8 + 0);
            uint popvalue0 = Memory.Read32(_rec_raw_000035a8 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_000035a8, 2, false);
            ctx.R13 = pop0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
            // A mismatch that lands inside this routine's own span throws; any other target is
            // followed with IndirectJump and TailJump.
            if ((popvalue0 & 4294967294u) != return_addr145)
            {
                // Unsigned subtraction checks both bounds at once: targets below 33771862 wrap to
                // large values, so only 33771862 through 33771893 throw; e.g. 33771860 becomes
                // 4294967294 and takes the indirect path.
                if (((popvalue0 & 4294967294u) - 33771862u) < 32u)
                {
                    throw Recomp.JumpError("FUN_02035154", 33771892u, popvalue0);
                }
                else
                {
                    // LR is captured before IndirectJump so that TailJump gets the value it had
                    // before the jump, together with the return address expected at entry.
                    uint _rec_lr_0000350c = ctx.R14;
                    Recomp.IndirectJump(ctx, popvalue0);
                    Recomp.TailJump(ctx, _rec_lr_0000350c, return_addr145);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. The mask clears only that bit, and bit 0 of the
            // return address sets it again, so returning through an odd return address such as
            // 33771871 leaves the CPU in Thumb state.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
        }

        /// <summary>
        /// Returns in R0 the word at R4 + 4, with R4 = 34578040. If that word is all ones, the
        /// routine first stores 2147483649 there and calls FUN_020037B0. It then ORs the callee's
        /// R0 with the word as read back and stores the result, which is also the return value. Any
        /// other word is returned as it is, without the call.
        /// </summary>
        public static void FUN_02003788(RecompContext ctx)
        {
            Recomp.NoteEntry(33568648u);
            uint return_addr190 = (uint)(ctx.R14 & 4294967294u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33568670u)) { goto L0; }
                if (Recomp.TakePendingResume(33568676u)) { goto L1; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568640u, 7, true);
            Recomp.NoteBlock(ctx, 33568648u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33568648u); }
            uint _rec_raw_00001aec = ctx.R13;
            uint addr0 = _rec_raw_00001aec - 8;
            Memory.Write32(addr0 + 0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = _rec_raw_00001aec - 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568680u);
            // The base address stays in R4 across the call, which is why R4 is saved in the
            // prologue.
            ctx.R4 = 34578040u;
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word((ctx.R4 + 4));
            // R1 becomes 4294967295, so the subtraction below sets Z only when the word is all
            // ones; C is set in that same case only, since no unsigned value exceeds 4294967295.
            ctx.R1 = (~ctx.R1);
            uint left0 = ctx.R0;
            uint right0 = ctx.R1;
            uint result0 = (left0 - right0);
            ctx.N = ((int)result0 < 0);
            ctx.Z = (result0 == 0u);
            ctx.C = (left0 >= right0);
            ctx.V = ((((int)((left0 ^ right0) & (left0 ^ result0))) < 0));
            // Any value other than all ones goes straight to the epilogue, with the loaded word
            // still in R0 as the result.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568676u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568640u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568684u);
            ctx.R0 = 2147483649u;
            // This value is stored before the call, so any read of the word during FUN_020037B0
            // sees 2147483649 rather than all ones.
            Memory.Write32((ctx.R4 + 4), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33568688u, true);
            ctx.R14 = 33568671u;
            Recomp.PushActiveCall(33568670u);
            Funcs.FUN_020037B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568670u)) { return; }
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33568640u, 1, true) + CPUTiming.FetchCycles(33568672u, 2, true);
            // The word is read again after the call instead of reusing the constant, so a change
            // the callee made is kept in the OR. Example: a callee result of 4 with the word
            // unchanged gives 2147483653.
            ctx.R1 = Loads.Word((ctx.R4 + 4));
            uint left1 = ctx.R0;
            uint right1 = ctx.R1;
            uint result1 = (left1 | right1);
            ctx.N = ((int)result1 < 0);
            ctx.Z = (result1 == 0u);
            ctx.R0 = result1;
            Memory.Write32((ctx.R4 + 4), ctx.R0);
        L1: ;
            uint popvalue0;
            // A popped address equal to the L1 label counts as a jump back into this epilogue. The
            // loop pops the next 8 bytes and checks again, so each such pass moves SP up by
            // another 8.
            while (true)
            {
                Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568672u, 1, true);
                uint pop0 = ctx.R13;
                uint _rec_raw_00001b28 = pop0;
                ctx.R4 = Memory.Read32(_rec_raw_00001b28 + 0);
                popvalue0 = Memory.Read32(_rec_raw_00001b28 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001b28, 2, false);
                ctx.R13 = pop0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
                if ((popvalue0 & 4294967294u) != return_addr190)
                {
                    if (((popvalue0 & 4294967294u) == 33568676u))
                    {
                        continue;
                    }
                    // Targets from 33568650 up to 33568687, other than the epilogue label, throw;
                    // anything else leaves through IndirectJump and TailJump.
                    if (((popvalue0 & 4294967294u) - 33568650u) < 38u)
                    {
                        throw Recomp.JumpError("FUN_02003788", 33568676u, popvalue0);
                    }
                    else
                    {
                        uint _rec_lr_00001afc = ctx.R14;
                        Recomp.IndirectJump(ctx, popvalue0);
                        Recomp.TailJump(ctx, _rec_lr_00001afc, return_addr190);
                    }
                }
                break;
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
        }

        /// <summary>
        /// Calls FUN_02004A24 and uses its R0 as an index into a table of 32-bit words at 34479468.
        /// The selected word is returned in R0. R3 is pushed and popped around the call together
        /// with LR.
        /// </summary>
        public static void FUN_020037B0(RecompContext ctx)
        {
            Recomp.NoteEntry(33568688u);
            uint return_addr210 = (uint)(ctx.R14 & 4294967294u);
            uint _rec_raw_00001b44;
            uint addr0;
            // With a single call there is only one resume address, so a match skips both the
            // prologue and the call and goes straight to the indexing step.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33568694u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33568672u, 3, true);
                Recomp.NoteBlock(ctx, 33568688u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33568688u); }
                _rec_raw_00001b44 = ctx.R13;
                addr0 = _rec_raw_00001b44 - 8;
                Memory.Write32(addr0 + 0, ctx.R3);
                Memory.Write32(addr0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
                ctx.R13 = _rec_raw_00001b44 - 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33573412u, true);
                ctx.R14 = 33568695u;
                Recomp.PushActiveCall(33568694u);
                Funcs.FUN_02004A24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568694u)) { return; }
            }
            Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568672u, 4, true);
            uint left0 = ctx.R0;
            uint right0 = 2u;
            // The index is multiplied by 4 because the entries are words; e.g. an index of 3 gives
            // R1 = 12 and reads the word at 34479480.
            uint result0 = (left0 << (int)(right0));
            ctx.N = ((int)result0 < 0);
            ctx.Z = (result0 == 0u);
            // For a left shift by 2 the carry is the last bit shifted out, which is bit 30 of the
            // index.
            ctx.C = ((left0 & 1073741824u) != 0);
            ctx.R1 = result0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33568704u);
            ctx.R0 = 34479468u;
            ctx.R0 = Loads.Word((ctx.R0 + ctx.R1));
            // The pop restores R3 from the lower word and takes the return address from the word
            // above, then SP rises by 8 back to its entry value.
            uint pop0 = ctx.R13;
            uint _rec_raw_00001b88 = pop0;
            ctx.R3 = Memory.Read32(_rec_raw_00001b88 + 0);
            uint popvalue0 = Memory.Read32(_rec_raw_00001b88 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001b88, 2, false);
            ctx.R13 = pop0 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
            if ((popvalue0 & 4294967294u) != return_addr210)
            {
                // Only targets from 33568690 to 33568707 throw; all others go through
                // IndirectJump.
                if (((popvalue0 & 4294967294u) - 33568690u) < 18u)
                {
                    throw Recomp.JumpError("FUN_020037B0", 33568700u, popvalue0);
                }
                else
                {
                    uint _rec_lr_00001b6c = ctx.R14;
                    Recomp.IndirectJump(ctx, popvalue0);
                    Recomp.TailJump(ctx, _rec_lr_00001b6c, return_addr210);
                }
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
        }

        /// <summary>
        /// Returns 1 in R0 when bit 28 of the word returned by FUN_02003788 is set, and 0
        /// otherwise. Each outcome pops the R3 and LR pair through its own copy of the return
        /// check.
        /// </summary>
        public static void FUN_020037C4(RecompContext ctx)
        {
            Recomp.NoteEntry(33568708u);
            uint return_addr230 = (uint)(ctx.R14 & 4294967294u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33568714u)) { goto L0; }
                if (Recomp.TakePendingResume(33568726u)) { goto L1; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568704u, 3, true);
            Recomp.NoteBlock(ctx, 33568708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33568708u); }
            uint _rec_raw_00001ba0 = ctx.R13;
            uint addr0 = _rec_raw_00001ba0 - 8;
            Memory.Write32(addr0 + 0, ctx.R3);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = _rec_raw_00001ba0 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33568648u, true);
            ctx.R14 = 33568715u;
            Recomp.PushActiveCall(33568714u);
            Funcs.FUN_02003788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568714u)) { return; }
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33568704u, 4, true);
            // 1 shifted left by 28 is 268435456, a single-bit mask, and the carry is bit 4 of 1,
            // which is 0. With the word 2147483649 from FUN_02003788 the AND is 0, so the routine
            // returns 0.
            ctx.R1 = 1u;
            uint left0 = ctx.R1;
            uint right0 = 28u;
            uint result0 = (left0 << (int)(right0));
            ctx.C = ((left0 & 16u) != 0);
            ctx.R1 = result0;
            uint left1 = ctx.R0;
            uint right1 = ctx.R1;
            uint result1 = (left1 & right1);
            ctx.Z = (result1 == 0u);
            // Z set means the bit is clear, so control goes to the L1 block, which returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568726u, true);
            }
            else
            {
                Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568704u, 2, true);
                uint value0 = 1u;
                ctx.N = ((int)value0 < 0);
                ctx.Z = (value0 == 0u);
                ctx.R0 = value0;
                uint pop0 = ctx.R13;
                uint _rec_raw_00001bd4 = pop0;
                ctx.R3 = Memory.Read32(_rec_raw_00001bd4 + 0);
                uint popvalue0 = Memory.Read32(_rec_raw_00001bd4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001bd4, 2, false);
                ctx.R13 = pop0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
                if ((popvalue0 & 4294967294u) != return_addr230)
                {
                    // A popped address at the L1 label sends this first epilogue into the second
                    // one, which pops another 8 bytes and returns 0 instead of 1.
                    if (((popvalue0 & 4294967294u) == 33568726u))
                    {
                        goto L1;
                    }
                    if (((popvalue0 & 4294967294u) - 33568710u) < 20u)
                    {
                        throw Recomp.JumpError("FUN_020037C4", 33568724u, popvalue0);
                    }
                    else
                    {
                        uint _rec_lr_00001bb8 = ctx.R14;
                        Recomp.IndirectJump(ctx, popvalue0);
                        Recomp.TailJump(ctx, _rec_lr_00001bb8, return_addr230);
                    }
                }
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
                return;
            }
        L1: ;
            uint popvalue1;
            // Same looping epilogue as in FUN_02003788: a popped L1 address pops the next stack
            // pair and checks again.
            while (true)
            {
                Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568704u, 2, true);
                uint value1 = 0u;
                ctx.N = ((int)value1 < 0);
                ctx.Z = (value1 == 0u);
                ctx.R0 = value1;
                uint pop1 = ctx.R13;
                uint _rec_raw_00001bf4 = pop1;
                ctx.R3 = Memory.Read32(_rec_raw_00001bf4 + 0);
                popvalue1 = Memory.Read32(_rec_raw_00001bf4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001bf4, 2, false);
                ctx.R13 = pop1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popvalue1, (popvalue1 & 1u) != 0u);
                if ((popvalue1 & 4294967294u) != return_addr230)
                {
                    if (((popvalue1 & 4294967294u) == 33568726u))
                    {
                        continue;
                    }
                    if (((popvalue1 & 4294967294u) - 33568710u) < 20u)
                    {
                        throw Recomp.JumpError("FUN_020037C4", 33568728u, popvalue1);
                    }
                    else
                    {
                        uint _rec_lr_00001bd8 = ctx.R14;
                        Recomp.IndirectJump(ctx, popvalue1);
                        Recomp.TailJump(ctx, _rec_lr_00001bd8, return_addr230);
                    }
                }
                break;
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue1 & 1u) << 5)), 255);
        }

        /// <summary>
        /// Same shape as FUN_020037C4 but with a two-bit mask: returns 1 when bit 25 or bit 30 of
        /// FUN_02003788's word is set, and 0 when both are clear.
        /// </summary>
        public static void FUN_020037DC(RecompContext ctx)
        {
            uint popvalue0;
            Recomp.NoteEntry(33568732u);
            uint return_addr250 = (uint)(ctx.R14 & 4294967294u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33568738u)) { goto L0; }
                if (Recomp.TakePendingResume(33568750u)) { goto L1; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33568704u, 2, true) + CPUTiming.FetchCycles(33568736u, 1, true);
            Recomp.NoteBlock(ctx, 33568732u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33568732u); }
            uint _rec_raw_00001c10 = ctx.R13;
            uint addr0 = _rec_raw_00001c10 - 8;
            Memory.Write32(addr0 + 0, ctx.R3);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 = _rec_raw_00001c10 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33568648u, true);
            ctx.R14 = 33568739u;
            Recomp.PushActiveCall(33568738u);
            Funcs.FUN_02003788(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33568738u)) { return; }
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(33568736u, 4, true);
            ctx.R1 = 66u;
            uint left0 = ctx.R1;
            uint right0 = 24u;
            // 66 shifted left by 24 gives 1107296256, with bits 30 and 25 set since 66 is 64 + 2;
            // the carry is bit 8 of 66, which is 0. The word 2147483649 has only bits 31 and 0
            // set, so the test gives 0.
            uint result0 = (left0 << (int)(right0));
            ctx.C = ((left0 & 256u) != 0);
            ctx.R1 = result0;
            uint left1 = ctx.R0;
            uint right1 = ctx.R1;
            uint result1 = (left1 & right1);
            ctx.Z = (result1 == 0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33568750u, true);
            }
            else
            {
                Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568736u, 2, true);
                uint value0 = 1u;
                ctx.N = ((int)value0 < 0);
                ctx.Z = (value0 == 0u);
                ctx.R0 = value0;
                uint pop0 = ctx.R13;
                uint _rec_raw_00001c48 = pop0;
                ctx.R3 = Memory.Read32(_rec_raw_00001c48 + 0);
                popvalue0 = Memory.Read32(_rec_raw_00001c48 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001c48, 2, false);
                ctx.R13 = pop0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
                if ((popvalue0 & 4294967294u) != return_addr250)
                {
                    // As in FUN_020037C4, a popped address at L1 falls into the epilogue that
                    // returns 0.
                    if (((popvalue0 & 4294967294u) == 33568750u))
                    {
                        goto L1;
                    }
                    if (((popvalue0 & 4294967294u) - 33568734u) < 20u)
                    {
                        throw Recomp.JumpError("FUN_020037DC", 33568748u, popvalue0);
                    }
                    else
                    {
                        uint _rec_lr_00001c2c = ctx.R14;
                        Recomp.IndirectJump(ctx, popvalue0);
                        Recomp.TailJump(ctx, _rec_lr_00001c2c, return_addr250);
                    }
                }
                ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
                return;
            }
        L1: ;
            while (true)
            {
                Scheduler.Cycles += (1L) + CPUTiming.FetchCycles(33568736u, 2, true);
                uint value0 = 0u;
                ctx.N = ((int)value0 < 0);
                ctx.Z = (value0 == 0u);
                ctx.R0 = value0;
                uint pop0 = ctx.R13;
                uint _rec_raw_00001c68 = pop0;
                ctx.R3 = Memory.Read32(_rec_raw_00001c68 + 0);
                popvalue0 = Memory.Read32(_rec_raw_00001c68 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_rec_raw_00001c68, 2, false);
                ctx.R13 = pop0 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(popvalue0, (popvalue0 & 1u) != 0u);
                if ((popvalue0 & 4294967294u) != return_addr250)
                {
                    if (((popvalue0 & 4294967294u) == 33568750u))
                    {
                        continue;
                    }
                    if (((popvalue0 & 4294967294u) - 33568734u) < 20u)
                    {
                        throw Recomp.JumpError("FUN_020037DC", 33568752u, popvalue0);
                    }
                    else
                    {
                        uint _rec_lr_00001c4c = ctx.R14;
                        Recomp.IndirectJump(ctx, popvalue0);
                        Recomp.TailJump(ctx, _rec_lr_00001c4c, return_addr250);
                    }
                }
                break;
            }
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((popvalue0 & 1u) << 5)), 255);
        }

        /// <summary>
        /// Fills a 32-byte block at R0. Words at offsets 0, 4, 8, 12, 24 and 28 become 0, offset 16
        /// gets R1 and offset 20 gets R2. It builds no stack frame, so it returns straight through
        /// R14 and leaves R3 = 0 with N clear and Z set.
        /// </summary>
        public static void FUN_020037F4(RecompContext ctx)
        {
            Recomp.NoteEntry(33568756u);
            uint return_addr270 = (uint)(ctx.R14 & 4294967294u);
            Scheduler.Cycles += CPUTiming.FetchCycles(33568736u, 6, true) + CPUTiming.FetchCycles(33568768u, 4, true);
            Recomp.NoteBlock(ctx, 33568756u);
            // Event handling runs before any store, so an event handled here sees the block at R0
            // untouched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33568756u); }
            uint value0 = 0u;
            ctx.N = ((int)value0 < 0);
            ctx.Z = (value0 == 0u);
            ctx.R3 = value0;
            Memory.Write32((ctx.R0 + 4), ctx.R3);
            Memory.Write32(ctx.R0, ctx.R3);
            Memory.Write32((ctx.R0 + 12), ctx.R3);
            Memory.Write32((ctx.R0 + 8), ctx.R3);
            // R1 and R2 are stored as given, so the caller supplies these two fields in those
            // registers.
            Memory.Write32((ctx.R0 + 16), ctx.R1);
            Memory.Write32((ctx.R0 + 20), ctx.R2);
            Memory.Write32((ctx.R0 + 24), ctx.R3);
            Memory.Write32((ctx.R0 + 28), ctx.R3);
            uint return_value0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value0, (return_value0 & 1u) != 0u);
            if ((return_value0 & 4294967294u) != return_addr270)
            {
                if (((return_value0 & 4294967294u) - 33568758u) < 18u)
                {
                    throw Recomp.JumpError("FUN_020037F4", 33568774u, return_value0);
                }
                else
                {
                    uint _rec_lr_00001d00 = ctx.R14;
                    Recomp.IndirectJump(ctx, return_value0);
                    Recomp.TailJump(ctx, _rec_lr_00001d00, return_addr270);
                }
            }
            // With no saved frame the Thumb bit comes from R14 itself, the same value that was
            // checked above as return_value0.
            ctx.WriteCPSR(((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5)), 255);
        }
    }
}
