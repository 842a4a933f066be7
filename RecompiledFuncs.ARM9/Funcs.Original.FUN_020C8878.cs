/*
 * Runs one ARM9 guest routine as a loop over block addresses: guest registers live in ctx, guest
 * memory goes through NTRModern, and each block, branch and multi-word transfer is charged in CPU
 * cycles. With an object pointer in R0, the routine takes one of two courses. It either clears the
 * word at object+104, sets the byte at object+100 and returns 0, or it recomputes fixed-point
 * fields of the object at 160, 164 and 168 through helper calls and table-driven indirect calls,
 * then returns 1. Every call site can be unwound and later re-entered through a pending resume
 * address, so control flow is kept in the block variable rather than in C# structure.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Block addresses at which a pending resume may re-enter this routine. At entry they
            /// are offered to TakePendingResume in array order, and the first one accepted becomes
            /// the starting block. Every entry has a matching case label in the switch below. A new
            /// resume point needs such a label too, because a block value that matches no case
            /// leaves the loop running without progress.
            /// </summary>
            private static readonly uint[] ResumePoints_020C8878 =
            {
                34375816u, 34375822u, 34375834u, 34375858u, 34375888u, 34375898u, 34375910u, 34375922u,
                34375930u, 34375948u, 34375992u, 34376040u, 34376064u, 34376076u, 34376090u, 34376102u,
                34376116u, 34376138u, 34376148u, 34376166u, 34376186u, 34376224u, 34376226u, 34376228u,
                34376240u, 34376248u, 34376264u, 34376270u, 34376318u, 34376324u, 34376352u, 34376384u,
                34376418u, 34376420u,
            };

            /// <summary>
            /// Reads its arguments from ctx registers, with R0 as the object, and leaves the result
            /// in ctx.R0. It returns to its C# caller in three cases: when the popped return
            /// address matches the caller's link, after a jump out of the routine, or early while
            /// an unwind is in progress.
            /// </summary>
            public static void FUN_020C8878(LibRecomp.RecompContext ctx)
            {
                // Case label of the prologue. It lies 2 below the range tested before JumpError,
                // so a jump back to this address is handled as leaving the routine, not as a local
                // block.
                const uint blockStart = 34375800u;
                LibRecomp.ARM9.Recomp.NoteEntry(blockStart);
                // Bit 0 is cleared so that the epilogue's comparison works whether or not the
                // caller's link carries the Thumb bit. For example, a link of 34375823 becomes
                // 34375822.
                uint returnAddress = ctx.R14 & 4294967294u;
                uint block = blockStart;
                // The resume table is scanned only when the runtime holds a pending resume. If no
                // entry is accepted, block stays at blockStart and the routine runs from the
                // prologue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    foreach (uint resumePoint in ResumePoints_020C8878)
                    {
                        if (LibRecomp.ARM9.Recomp.TakePendingResume(resumePoint))
                        {
                            block = resumePoint;
                            break;
                        }
                    }
                }
                // Scratch values shared by all blocks. left, right and result model one ALU
                // operation so that N, Z, C and V can be derived from it. target holds an indirect
                // branch address, and address holds the base of a multi-word transfer.
                uint left, right, result, target, address;
                // Each pass runs one block and sets block to its successor. The loop is left only
                // through a return statement or a thrown JumpError.
                while (true)
                {
                    // Case labels are guest block addresses. A branch inside a block sets block
                    // and breaks out of the switch, not out of the loop.
                    switch (block)
                    {
                        case blockStart:
                            // Each block first charges the fetch cost of the instructions it
                            // covers. The prologue spans two fetch regions, so it adds two
                            // FetchCycles terms.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375776u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34375808u, 4, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, blockStart);
                            // Pending scheduler events are serviced only here and at 34375816,
                            // which is also the block that 34376224 loops back to.
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, blockStart);
                            // Pushes R4 to R7 and R14 as a descending stack: R4 goes to SP-20 and
                            // R14 to SP-4. The epilogue at 34376420 reads them back in the same
                            // order from the same layout.
                            address = ctx.R13;
                            result = address - 20u;
                            NTRModern.ARM9.Memory.Write32(result, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(result + 4u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(result + 8u, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(result + 12u, ctx.R7);
                            NTRModern.ARM9.Memory.Write32(result + 16u, ctx.R14);
                            // The five stores are sequential, so the cycle saving for sequential
                            // access is subtracted after they are charged.
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(result, 5, true);
                            ctx.R13 = address - 20u;
                            // Reserves a 100-byte local frame. The epilogue adds the same 100
                            // before popping, so both constants must change together. The frame is
                            // used as follows: SP+0..8 holds values for later calls, SP+12 a saved
                            // result, SP+16..63 a 48-byte area, SP+64..75 a 12-byte copy, and
                            // SP+76..99 scratch.
                            ctx.R13 = ctx.R13 - 100u;
                            // R5 holds the object pointer for the whole routine. R0 is still the
                            // object when FUN_020C4CEC is called at 34375834.
                            ctx.R5 = ctx.R0;
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R1 + 132u;
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                            left = ctx.R1;
                            right = 0u;
                            result = left - right;
                            // Flags follow ARM subtraction rules. C is set when no borrow occurs
                            // (left >= right, unsigned). V is set when the operands differ in sign
                            // and the result's sign differs from left.
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // If the word at object+132 is zero, execution takes the update path
                            // at 34375834. Any other value falls into 34375816, which releases the
                            // word at object+104 and returns 0.
                            if (ctx.Z)
                            {
                                // Taken branches add JumpCycles for the destination. Fall-through
                                // successors add nothing extra.
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34375834u, true);
                                block = 34375834u;
                                break;
                            }
                            block = 34375816u;
                            break;

                        // Release path. It is reached from the prologue and also from 34376224
                        // when the range checks fail.
                        case 34375816u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375808u, 3, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34375816u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34375816u);
                            // The word at object+104 is passed to FUN_020936EC before the next
                            // block clears it.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34158316u, true);
                            // The link value is the next block's address with bit 0 set, so a
                            // return through it selects Thumb state, as this routine's own
                            // epilogue does with its popped address.
                            ctx.R14 = 34375823u;
                            // PushActiveCall and PopActiveCall bracket the direct call, so the
                            // runtime can tell which call site of this routine is active.
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375822u);
                            Funcs.FUN_020936EC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            // If an unwind is in progress and TryResumeAt does not accept this
                            // call site, the routine returns at once and leaves its frame on the
                            // guest stack. Otherwise execution continues at the block after the
                            // call.
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375822u))
                                return;
                            block = 34375822u;
                            break;

                        case 34375822u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375808u, 6, true);
                            // R0 is zero here and nothing changes it before the epilogue, so this
                            // path returns 0.
                            ctx.R0 = 0u;
                            // Clears the word at object+104, then writes 1 to the byte at
                            // object+100. R5 is moved to object+100 only to serve as the store
                            // address; the epilogue restores R5 from the stack.
                            NTRModern.ARM9.Memory.Write32(ctx.R5 + 104u, ctx.R0);
                            ctx.R1 = 1u;
                            left = ctx.R5;
                            right = 100u;
                            result = left + right;
                            // Flags follow ARM addition rules. C is the unsigned carry out,
                            // meaning the result wrapped below left. V is set when both operands
                            // share a sign that the result does not.
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R5 = result;
                            NTRModern.ARM9.Memory.Write8(ctx.R5, (byte)ctx.R1);
                            // Jumps straight to the epilogue and skips 34376418, so R0 stays 0
                            // instead of being set to 1.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376420u, true);
                            block = 34376420u;
                            break;

                        // Update path, reached when the word at object+132 is zero.
                        case 34375834u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375808u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34375840u, 9, true);
                            // Adds the word at object+188 to the word at object+176 and stores the
                            // sum back. For example, 5000 and 300 leave 5300 at object+176.
                            // FUN_020C4CEC is then called with the object in R0, the sum in R1 and
                            // the field's address in R2.
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R1 + 176u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                            ctx.R1 = ctx.R5;
                            ctx.R1 = ctx.R1 + 188u;
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                            ctx.R1 = ctx.R2 + ctx.R1;
                            ctx.R2 = ctx.R5;
                            left = ctx.R2;
                            right = 176u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R2 = result;
                            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34360556u, true);
                            ctx.R14 = 34375859u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375858u);
                            Funcs.FUN_020C4CEC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375858u))
                                return;
                            block = 34375858u;
                            break;

                        case 34375858u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375840u, 4, true);
                            // Reads the byte at offset 7 of the object whose pointer is stored at
                            // object+104. That byte, less 19, indexes a table of 4-byte pointers
                            // at 34375858's constant 35303644.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 7u);
                            left = ctx.R0;
                            right = 19u;
                            // A byte below 19 has no table entry and goes to the fallback at
                            // 34376116. For example, 18 branches there, while 19 maps to index 0.
                            ctx.C = left >= right;
                            if (!ctx.C)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376116u, true);
                                block = 34376116u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375840u, 3, true);
                            // The index is the byte minus 19. A signed comparison against 237
                            // sends any index of 237 or more to the fallback.
                            ctx.R0 = ctx.R0 - 19u;
                            left = ctx.R0;
                            right = 237u;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.N == ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376116u, true);
                                block = 34376116u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375872u, 5, true);
                            // Scales the index by 4 to address a word entry. For example, byte 25
                            // gives index 6 and a byte offset of 24.
                            ctx.R1 = ctx.R0 << 2;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376424u);
                            ctx.R0 = 35303644u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                            left = ctx.R0;
                            right = 0u;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // A null table entry also goes to the fallback at 34376116.
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376116u, true);
                                block = 34376116u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375872u, 3, true);
                            // Indirect call. The entry's first word points to a table of code
                            // addresses, and the word at offset 12 of that table is the target. It
                            // is invoked with R0 still holding the entry pointer. LookupFunc maps
                            // the guest address to a callable method, and no PushActiveCall
                            // brackets this call.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                            target = ctx.R1;
                            ctx.R14 = 34375889u;
                            // Bit 0 of the target tells JumpCycles whether the destination is
                            // Thumb code.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            ctx.R14 = 34375889u;
                            LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                            // Same unwind check as for direct calls, keyed to 34375888, the
                            // address after the indirect call.
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375888u))
                                return;
                            block = 34375888u;
                            break;

                        // The pointer returned by the indirect call arrives in R0.
                        case 34375888u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375872u, 5, true);
                            // FUN_02095118 is called with SP+88 in R0 and the returned pointer
                            // plus 36 in R1.
                            ctx.R1 = ctx.R0;
                            ctx.R0 = ctx.R13 + 88u;
                            left = ctx.R1;
                            right = 36u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
                            ctx.R14 = 34375899u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375898u);
                            Funcs.FUN_02095118(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375898u))
                                return;
                            block = 34375898u;
                            break;

                        // First step of a computation that leaves results at SP+76 and SP+80 for
                        // the blocks that follow.
                        case 34375898u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375872u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34375904u, 3, true);
                            // FUN_01FF8FC0 is called with three pointers: SP+88, object+148 and
                            // SP+76.
                            ctx.R1 = ctx.R5;
                            ctx.R0 = ctx.R13 + 88u;
                            left = ctx.R1;
                            right = 148u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            ctx.R2 = ctx.R13 + 76u;
                            // Calls to these targets add a fixed 2 cycles instead of JumpCycles.
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34375911u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375910u);
                            Funcs.FUN_01FF8FC0(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375910u))
                                return;
                            block = 34375910u;
                            break;

                        case 34375910u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375904u, 6, true);
                            // On this path R6 becomes 0 and stays 0. It serves as the zero high
                            // part in the rounding additions below, and as the value later stored
                            // at SP+84 and SP+4.
                            ctx.R0 = ctx.R13 + 76u;
                            ctx.R6 = 0u;
                            left = ctx.R0;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            // The word at SP+84 is zeroed before FUN_01FF90FC is called with SP+76
                            // as both of its arguments.
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R6);
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34375923u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375922u);
                            Funcs.FUN_01FF90FC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375922u))
                                return;
                            block = 34375922u;
                            break;

                        case 34375922u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375904u, 4, true);
                            // The words at SP+80 and SP+76 are passed to FUN_02001560. Its result
                            // is saved at SP+12 in the next block and used as a table index at
                            // 34376040.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 80u);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 76u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33559904u, true);
                            ctx.R14 = 34375931u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375930u);
                            Funcs.FUN_02001560(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375930u))
                                return;
                            block = 34375930u;
                            break;

                        // The words at SP+76 and object+176 are prepared as 64-bit operands for
                        // FUN_020185C8.
                        case 34375930u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375904u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34375936u, 6, true);
                            ctx.R2 = ctx.R5;
                            left = ctx.R2;
                            right = 176u;
                            result = left + right;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R2 = result;
                            // Saves the FUN_02001560 result before R0 is reused.
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 76u);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            // Sign-extends each operand into a 64-bit register pair: R0:R1 holds
                            // the word at SP+76 and R2:R3 the word at object+176. For example, -5
                            // gives a high word of 4294967295. FUN_020185C8 leaves a 64-bit value
                            // in R0:R1, which the next block consumes.
                            ctx.R1 = (uint)((int)ctx.R0 >> 31);
                            result = (uint)((int)ctx.R2 >> 31);
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            // As with an ARM arithmetic shift right by 31, the carry is taken from
                            // bit 30, the last bit shifted out.
                            ctx.C = (ctx.R2 & 1073741824u) != 0u;
                            ctx.R3 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                            ctx.R14 = 34375949u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375948u);
                            Funcs.FUN_020185C8(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375948u))
                                return;
                            block = 34375948u;
                            break;

                        // Turns the 64-bit result into the field at object+160, then prepares the
                        // second product.
                        case 34375948u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375936u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34375968u, 12, true);
                            // R7 becomes 2 << 10 = 2048 and stays in use for the rest of the table
                            // path. Doubled, it gives 4096 at 34376076; shifted left by 4, it
                            // gives 32768 at 34375992.
                            ctx.R7 = 2u;
                            ctx.R2 = ctx.R5;
                            ctx.R2 = ctx.R2 + 148u;
                            ctx.R7 = ctx.R7 << 10;
                            left = ctx.R0;
                            right = ctx.R7;
                            // Adds 2048 to the 64-bit value, carrying into the high word (R6 is
                            // 0). It then keeps bits 12 to 43 as (high << 20) | (low >> 12), which
                            // divides by 4096 with halves rounded up. For example, 6144 becomes
                            // 8192 and then 2, while 6143 becomes 8191 and then 1.
                            result = left + right;
                            ctx.C = result < left;
                            ctx.R3 = result;
                            ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C != false ? 1 : 0);
                            ctx.R0 = ctx.R1 << 20;
                            ctx.R1 = ctx.R3 >> 12;
                            ctx.R1 = ctx.R1 | ctx.R0;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            ctx.R0 = ctx.R5;
                            // The rounded value plus the word at object+148 is stored at
                            // object+160.
                            ctx.R1 = ctx.R2 + ctx.R1;
                            ctx.R2 = ctx.R5;
                            ctx.R0 = ctx.R0 + 160u;
                            left = ctx.R2;
                            right = 176u;
                            result = left + right;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R2 = result;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            // Second product: the word at SP+80 times the word at object+176, both
                            // sign-extended as before.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 80u);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            ctx.R1 = (uint)((int)ctx.R0 >> 31);
                            result = (uint)((int)ctx.R2 >> 31);
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = (ctx.R2 & 1073741824u) != 0u;
                            ctx.R3 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                            ctx.R14 = 34375993u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34375992u);
                            Funcs.FUN_020185C8(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34375992u))
                                return;
                            block = 34375992u;
                            break;

                        // Finishes object+164 and object+168, then makes an indirect call on the
                        // object itself.
                        case 34375992u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34375968u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376000u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376032u, 4, true);
                            // Applies the same +2048 and shift-by-12 rounding, adds the word at
                            // object+152, and stores the result at object+164.
                            ctx.R2 = ctx.R5;
                            ctx.R2 = ctx.R2 + 152u;
                            left = ctx.R0;
                            right = ctx.R7;
                            result = left + right;
                            ctx.C = result < left;
                            ctx.R3 = result;
                            ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C != false ? 1 : 0);
                            ctx.R0 = ctx.R1 << 20;
                            ctx.R1 = ctx.R3 >> 12;
                            ctx.R1 = ctx.R1 | ctx.R0;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R2 + ctx.R1;
                            ctx.R0 = ctx.R0 + 164u;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            // Halves the value as a signed number, rounding toward zero. Adding
                            // the sign bit before the arithmetic shift turns -3 into -2 and then
                            // -1, not -2. A positive 7 becomes 3.
                            ctx.R0 = ctx.R1 >> 31;
                            ctx.R0 = ctx.R1 + ctx.R0;
                            ctx.R1 = (uint)((int)ctx.R0 >> 1);
                            // Adds R7 << 4 = 32768 to the half and stores the result at
                            // object+168. For example, 1000 at object+164 gives 33268.
                            ctx.R0 = ctx.R7 << 4;
                            ctx.R1 = ctx.R1 + ctx.R0;
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 168u;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            left = ctx.R5;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            // Indirect call through slot 12 of the object's own table, with R0 as
                            // the object. From the next block on, R4 keeps the returned pointer.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                            target = ctx.R1;
                            ctx.R14 = 34376041u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            ctx.R14 = 34376041u;
                            LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376040u))
                                return;
                            block = 34376040u;
                            break;

                        case 34376040u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376032u, 12, true);
                            // Shifts the saved FUN_02001560 result right arithmetically by 4 to
                            // get an entry index into a table of signed halfword pairs at
                            // 34462712. Entry i occupies byte offsets 4i and 4i+2. For example,
                            // 100 gives index 6, with halfwords at offsets 24 and 26.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376428u);
                            ctx.R3 = 34462712u;
                            ctx.R1 = (uint)((int)ctx.R1 >> 4);
                            ctx.R2 = ctx.R1 << 1;
                            ctx.R1 = ctx.R2 << 1;
                            ctx.R2 = ctx.R2 + 1u;
                            ctx.R2 = ctx.R2 << 1;
                            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R1);
                            ctx.R2 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R2);
                            left = ctx.R0;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            // FUN_01FF87CC is called with the returned pointer in R0 and the two
                            // halfwords in R1 and R2.
                            ctx.R4 = result;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376065u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376064u);
                            Funcs.FUN_01FF87CC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376064u))
                                return;
                            block = 34376064u;
                            break;

                        case 34376064u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376064u, 6, true);
                            ctx.R0 = ctx.R4;
                            ctx.R1 = ctx.R5;
                            // FUN_02095118 is called with the returned pointer plus 36 in R0 and
                            // object+148 in R1. This is the reverse argument order of the call at
                            // 34375888.
                            ctx.R0 = ctx.R0 + 36u;
                            left = ctx.R1;
                            right = 148u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34165016u, true);
                            ctx.R14 = 34376077u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376076u);
                            Funcs.FUN_02095118(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376076u))
                                return;
                            block = 34376076u;
                            break;

                        case 34376076u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376064u, 7, true);
                            // R2 gets 4096 (R7 doubled) and is also stored at SP. R3 gets
                            // 4294963200, which is -4096 as a signed 32-bit value. FUN_01FF877C
                            // receives R4 in both R0 and R1.
                            ctx.R2 = ctx.R7 << 1;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376432u);
                            ctx.R3 = 4294963200u;
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                            ctx.R0 = ctx.R4;
                            left = ctx.R4;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376091u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376090u);
                            Funcs.FUN_01FF877C(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376090u))
                                return;
                            block = 34376090u;
                            break;

                        case 34376090u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376064u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376096u, 3, true);
                            // Sign-extends the word at offset 32 of the returned object into
                            // R0:R1. With R2:R3 set to 410:0, FUN_020185C8 receives that word and
                            // 410 as 64-bit operands.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32u);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376436u);
                            ctx.R2 = 410u;
                            result = (uint)((int)ctx.R0 >> 31);
                            ctx.C = (ctx.R0 & 1073741824u) != 0u;
                            ctx.R1 = result;
                            result = 0u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.R3 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654216u, false);
                            ctx.R14 = 34376103u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376102u);
                            Funcs.FUN_020185C8(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376102u))
                                return;
                            block = 34376102u;
                            break;

                        case 34376102u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376096u, 7, true);
                            // Applies the same +2048 and shift-by-12 rounding, then writes the
                            // result back to offset 32 of the returned object. For example, 8192
                            // times 410 is 3358720; adding 2048 and shifting by 12 gives 820.
                            left = ctx.R0;
                            right = ctx.R7;
                            result = left + right;
                            ctx.C = result < left;
                            ctx.R2 = result;
                            ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C != false ? 1 : 0);
                            ctx.R0 = ctx.R1 << 20;
                            ctx.R1 = ctx.R2 >> 12;
                            ctx.R1 = ctx.R1 | ctx.R0;
                            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32u, ctx.R1);
                            // Continues at 34376228, where the results are compared.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376228u, true);
                            block = 34376228u;
                            break;

                        // Fallback path, used when the byte at offset 7 has no usable table entry.
                        // It ends in the range checks at 34376186.
                        case 34376116u:
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34376096u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376128u, 5, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376440u);
                            // Copies 12 bytes from 34574300 into SP+64. The first two words move
                            // as one sequential load and store pair, with the sequential saving
                            // refunded for each; the third word is copied separately. R4 keeps
                            // SP+64 as the copy's address.
                            ctx.R3 = 34574300u;
                            ctx.R2 = ctx.R13 + 64u;
                            address = ctx.R3;
                            ctx.R0 = NTRModern.ARM9.Memory.Read32(address);
                            ctx.R1 = NTRModern.ARM9.Memory.Read32(address + 4u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, false);
                            ctx.R3 = address + 8u;
                            ctx.R4 = ctx.R2;
                            address = ctx.R2;
                            NTRModern.ARM9.Memory.Write32(address, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(address + 4u, ctx.R1);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 2, true);
                            ctx.R2 = address + 8u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
                            left = ctx.R5;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R0 = result;
                            // Indirect call through slot 12 of the object's table, with R0 as the
                            // object. Its result is passed to FUN_01FF9A60 next.
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                            target = ctx.R1;
                            ctx.R14 = 34376139u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            ctx.R14 = 34376139u;
                            LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376138u))
                                return;
                            block = 34376138u;
                            break;

                        case 34376138u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376128u, 5, true);
                            // R6 and R1 point at the 48-byte area at SP+16..SP+63. R2 = 48 is
                            // passed along with them, and the returned pointer stays in R0.
                            ctx.R6 = ctx.R13 + 16u;
                            left = ctx.R6;
                            right = 0u;
                            result = left + right;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            result = 48u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.R2 = result;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376149u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376148u);
                            Funcs.FUN_01FF9A60(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376148u))
                                return;
                            block = 34376148u;
                            break;

                        case 34376148u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376128u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376160u, 3, true);
                            // After FUN_01FF9A60 runs, zeroes SP+52, SP+56 and SP+60, the last 12
                            // bytes of that 48-byte area.
                            ctx.R0 = 0u;
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
                            // FUN_01FF8D74 receives SP+64 in R0 and R2, and the 48-byte area in
                            // R1.
                            ctx.R0 = ctx.R4;
                            ctx.R1 = ctx.R6;
                            left = ctx.R4;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R2 = result;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376167u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376166u);
                            Funcs.FUN_01FF8D74(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376166u))
                                return;
                            block = 34376166u;
                            break;

                        case 34376166u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376160u, 10, true);
                            // FUN_01FF9210 receives the word at object+176, SP+64, object+148 and
                            // object+160. The next block then tests the words at object+160 and
                            // object+164.
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 176u;
                            ctx.R2 = ctx.R5;
                            ctx.R3 = ctx.R5;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R1 = ctx.R4;
                            ctx.R2 = ctx.R2 + 148u;
                            left = ctx.R3;
                            right = 160u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R3 = result;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376187u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376186u);
                            Funcs.FUN_01FF9210(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376186u))
                                return;
                            block = 34376186u;
                            break;

                        case 34376186u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376160u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376192u, 3, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 160u;
                            // Runs signed range checks. The word at object+160 must lie in
                            // -131072..1179648: 4294836224 is -131072 as a signed value, and 18 <<
                            // 16 is 1179648. The word at object+164 must lie in -131072..917504,
                            // where 917504 is 14 << 16. Any failure goes to 34376224, which
                            // returns 0; passing all four checks goes to 34376226, which returns
                            // 1.
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376444u);
                            ctx.R1 = 4294836224u;
                            left = ctx.R2;
                            right = ctx.R1;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // N != V means signed less-than. For example, -131073 fails this check
                            // and -131072 passes.
                            if (ctx.N != ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376224u, true);
                                block = 34376224u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376192u, 4, true);
                            ctx.R0 = 18u;
                            ctx.R0 = ctx.R0 << 16;
                            left = ctx.R2;
                            right = ctx.R0;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // Signed greater-than also requires Z clear, so exactly 1179648
                            // passes.
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376224u, true);
                                block = 34376224u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376192u, 5, true);
                            ctx.R0 = ctx.R5;
                            ctx.R0 = ctx.R0 + 164u;
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            left = ctx.R2;
                            right = ctx.R1;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // The lower bound for object+164 reuses R1, which still holds -131072.
                            if (ctx.N != ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376224u, true);
                                block = 34376224u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376192u, 4, true);
                            ctx.R0 = 14u;
                            ctx.R0 = ctx.R0 << 16;
                            left = ctx.R2;
                            right = ctx.R0;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // Signed less-or-equal: 917504 goes to 34376226, and 917505 falls
                            // through to 34376224.
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376226u, true);
                                block = 34376226u;
                                break;
                            }
                            block = 34376224u;
                            break;

                        case 34376224u:
                            // Loops back into 34375816, which services events, releases the word
                            // at object+104 and returns 0.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376224u, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34375816u, true);
                            block = 34375816u;
                            break;

                        case 34376226u:
                            // The only success exit from the range checks. The target block sets
                            // R0 to 1.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376224u, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376418u, true);
                            block = 34376418u;
                            break;

                        // Table path after object+160..168 and the returned object have been
                        // updated.
                        case 34376228u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376224u, 6, true);
                            // FUN_01FF8FC0 is called with the same three pointers as at 34375898.
                            ctx.R1 = ctx.R5;
                            ctx.R0 = ctx.R13 + 88u;
                            left = ctx.R1;
                            right = 148u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            ctx.R2 = ctx.R13 + 76u;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376241u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376240u);
                            Funcs.FUN_01FF8FC0(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376240u))
                                return;
                            block = 34376240u;
                            break;

                        case 34376240u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376224u, 4, true);
                            ctx.R0 = ctx.R13 + 76u;
                            // R6, which is 0 on this path, is stored at SP+84 before FUN_02099890
                            // is called on SP+76. The result is then held in R4.
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R6);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
                            ctx.R14 = 34376249u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376248u);
                            Funcs.FUN_02099890(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376248u))
                                return;
                            block = 34376248u;
                            break;

                        case 34376248u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376224u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376256u, 4, true);
                            // Repeats the computation with object+160 as the first argument
                            // instead of SP+88, then calls FUN_02099890 again so that its two
                            // results can be compared.
                            ctx.R4 = ctx.R0;
                            ctx.R0 = ctx.R5;
                            ctx.R1 = ctx.R5;
                            ctx.R0 = ctx.R0 + 160u;
                            left = ctx.R1;
                            right = 148u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R1 = result;
                            ctx.R2 = ctx.R13 + 76u;
                            NTRModern.ARM9.Scheduler.Cycles += 2L;
                            ctx.R14 = 34376265u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376264u);
                            Funcs.FUN_01FF8FC0(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376264u))
                                return;
                            block = 34376264u;
                            break;

                        case 34376264u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376256u, 3, true);
                            ctx.R0 = ctx.R13 + 76u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34183312u, true);
                            ctx.R14 = 34376271u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376270u);
                            Funcs.FUN_02099890(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376270u))
                                return;
                            block = 34376270u;
                            break;

                        case 34376270u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376256u, 2, true);
                            // Subtracts the second result from the first. A non-negative 32-bit
                            // difference returns 1 at once. For example, 10 and 7 give 3 and
                            // return 1, while 7 and 10 give -3 and continue.
                            left = ctx.R4;
                            right = ctx.R0;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            ctx.R0 = result;
                            if (!ctx.N)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376418u, true);
                                block = 34376418u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376256u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376288u, 11, true);
                            // Looks up the same table entry as at 34375858: the byte at offset 7
                            // of the object at object+104, less 19, times 4. It then stores 1 into
                            // the entry's word at offset 132, the same offset this routine tests
                            // on its own object in the prologue.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            ctx.R4 = 1u;
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 7u);
                            ctx.R0 = ctx.R0 - 19u;
                            ctx.R1 = ctx.R0 << 2;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376424u);
                            ctx.R0 = 35303644u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                            ctx.R0 = ctx.R0 + 132u;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R4);
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            // Multiplies the halfword at offset 4 of the object at object+104 by 6
                            // to index 6-byte records starting at 34624234. For example, halfword
                            // 3 reads the byte at 34624252. If that byte is zero, the routine
                            // returns 1.
                            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 4u);
                            ctx.R0 = 6u;
                            ctx.R2 = ctx.R1;
                            result = ctx.R0 * ctx.R2;
                            ctx.R2 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376448u);
                            ctx.R0 = 34624234u;
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                            left = ctx.R0;
                            right = 0u;
                            result = left - right;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376418u, true);
                                block = 34376418u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376288u, 4, true);
                            // R0 becomes 6 - 110, which is 4294967192 (-104 as a signed value),
                            // and is passed to FUN_02026998.
                            ctx.R0 = 6u;
                            left = ctx.R0;
                            right = 110u;
                            result = left - right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            ctx.R0 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
                            ctx.R14 = 34376319u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376318u);
                            Funcs.FUN_02026998(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376318u))
                                return;
                            block = 34376318u;
                            break;

                        case 34376318u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376288u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376320u, 2, true);
                            left = ctx.R0;
                            right = 0u;
                            result = left + right;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            // R7 keeps the FUN_02026998 result, and FUN_02026E04 is then called
                            // with it in R0.
                            ctx.R7 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668u, true);
                            ctx.R14 = 34376325u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376324u);
                            Funcs.FUN_02026E04(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376324u))
                                return;
                            block = 34376324u;
                            break;

                        case 34376324u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376320u, 5, true);
                            // Stores 104 and 1 (from R4) into the first two words at the pointer
                            // FUN_02026E04 returned.
                            ctx.R1 = 104u;
                            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R4);
                            left = ctx.R7;
                            // If R7 is zero, the indirect call and FUN_020C4280 are skipped and
                            // execution goes straight to 34376384.
                            ctx.Z = left == 0u;
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376384u, true);
                                block = 34376384u;
                                break;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376320u, 9, true);
                            // Recomputes the table entry from the byte at offset 7, then calls
                            // through slot 12 of that entry's table with R0 as the entry.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 7u);
                            left = ctx.R0;
                            right = 19u;
                            result = left - right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            ctx.R0 = result;
                            result = ctx.R0 << 2;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.C = (ctx.R0 & 1073741824u) != 0u;
                            ctx.R1 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376424u);
                            ctx.R0 = 35303644u;
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
                            target = ctx.R1;
                            ctx.R14 = 34376353u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            ctx.R14 = 34376353u;
                            LibRecomp.ARM9.Recomp.LookupFunc(target).Invoke(ctx);
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376352u))
                                return;
                            block = 34376352u;
                            break;

                        case 34376352u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376352u, 16, true);
                            // Places three values before FUN_020C4280: 1 << 15 = 32768 at SP, R6
                            // (0 on this path) at SP+4 and 1 at SP+8. The call also receives R7 in
                            // R0, 1 in R1, the record byte in R2 and the indirect call's result in
                            // R3.
                            ctx.R3 = ctx.R0;
                            ctx.R0 = ctx.R4 << 15;
                            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
                            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R4);
                            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            ctx.R1 = ctx.R4;
                            // Uses the same record index as at 34376270 (the halfword at offset 4
                            // times 6). R4 is reused here and no longer holds 1 afterwards.
                            ctx.R4 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 4u);
                            ctx.R2 = 6u;
                            ctx.R0 = ctx.R7;
                            left = ctx.R4;
                            right = 0u;
                            result = left + right;
                            ctx.C = result < left;
                            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                            ctx.R6 = result;
                            result = ctx.R2 * ctx.R6;
                            ctx.R6 = result;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376448u);
                            ctx.R2 = 34624234u;
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R6);
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34357888u, true);
                            ctx.R14 = 34376385u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(34376384u);
                            Funcs.FUN_020C4280(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376384u))
                                return;
                            block = 34376384u;
                            break;

                        // Also reached directly when R7 is zero.
                        case 34376384u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376384u, 9, true);
                            // Reads the same record byte again, after FUN_020C4280 has possibly
                            // run.
                            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 104u);
                            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 4u);
                            ctx.R0 = 6u;
                            ctx.R2 = ctx.R1;
                            result = ctx.R0 * ctx.R2;
                            ctx.R2 = result;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376448u);
                            ctx.R0 = 34624234u;
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
                            left = ctx.R2;
                            right = 104u;
                            result = left - right;
                            ctx.Z = result == 0u;
                            ctx.C = left >= right;
                            ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                            // Unsigned higher-than test. A byte above 104 skips FUN_020CCAA0: 105
                            // skips it, while 104 makes the call with R0 = 104 + 429 = 533.
                            if (ctx.C && !ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34376418u, true);
                            }
                            else
                            {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376384u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34376416u, 1, true);
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34376452u);
                                // FUN_020CCAA0 receives the byte plus 429 in R0, 0 in R1 and R2,
                                // and 16 in R3, with 0 stored at SP.
                                ctx.R0 = 429u;
                                ctx.R1 = 0u;
                                left = ctx.R2;
                                right = ctx.R0;
                                result = left + right;
                                ctx.C = result < left;
                                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                                ctx.R0 = result;
                                ctx.R2 = 0u;
                                result = 16u;
                                ctx.N = (int)result < 0;
                                ctx.Z = result == 0u;
                                ctx.R3 = result;
                                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
                                ctx.R14 = 34376419u;
                                LibRecomp.ARM9.Recomp.PushActiveCall(34376418u);
                                Funcs.FUN_020CCAA0(ctx);
                                LibRecomp.ARM9.Recomp.PopActiveCall();
                                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34376418u))
                                    return;
                            }
                            // Both branches meet at the success exit.
                            block = 34376418u;
                            break;

                        case 34376418u:
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34376416u, 1, true);
                            // Success exit. R0 = 1 is the return value; the 34375822 path bypasses
                            // this block to keep its 0.
                            result = 1u;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0u;
                            ctx.R0 = result;
                            block = 34376420u;
                            break;

                        case 34376420u:
                            // Epilogue. It drops the 100-byte frame, pops R4 to R7 and the saved
                            // R14 as target, and removes the 20 pushed bytes, refunding the
                            // sequential saving on the five reads.
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34376416u, 2, true);
                            ctx.R13 = ctx.R13 + 100u;
                            address = ctx.R13;
                            ctx.R4 = NTRModern.ARM9.Memory.Read32(address);
                            ctx.R5 = NTRModern.ARM9.Memory.Read32(address + 4u);
                            ctx.R6 = NTRModern.ARM9.Memory.Read32(address + 8u);
                            ctx.R7 = NTRModern.ARM9.Memory.Read32(address + 12u);
                            target = NTRModern.ARM9.Memory.Read32(address + 16u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address, 5, false);
                            ctx.R13 = address + 20u;
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                            // When the popped address, with bit 0 ignored, equals the caller's
                            // link from entry, the routine returns to its C# caller.
                            if ((target & 4294967294u) == returnAddress)
                            {
                                // 4294967263 clears bit 5 of CPSR, the ARM Thumb-state bit, which
                                // is then set from bit 0 of target. The caller therefore resumes
                                // in Thumb state exactly when the popped address is odd.
                                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255);
                                return;
                            }
                            // If the popped address is one of this routine's block addresses, the
                            // loop continues there instead of returning.
                            switch (target & 4294967294u)
                            {
                                case 34375816u:
                                case 34375834u:
                                case 34375888u:
                                case 34376040u:
                                case 34376116u:
                                case 34376138u:
                                case 34376224u:
                                case 34376226u:
                                case 34376228u:
                                case 34376352u:
                                case 34376384u:
                                case 34376418u:
                                case 34376420u:
                                    block = target & 4294967294u;
                                    break;
                                default:
                                    // Any other address from 34375802 through 34376455 lies inside
                                    // the routine but not at a block start, so it throws. Targets
                                    // below 34375802 wrap to large unsigned values and fail the
                                    // test. For example, 34376000 gives 198 and throws.
                                    if ((target & 4294967294u) - 34375802u < 654u)
                                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C8878", 34376422u, target);
                                    // Targets outside the routine go through IndirectJump.
                                    // TailJump then receives the R14 captured before that call and
                                    // this routine's return address, and the Thumb bit is set from
                                    // the target before returning.
                                    uint savedReturn = ctx.R14;
                                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, returnAddress);
                                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((target & 1u) << 5), 255);
                                    return;
                            }
                            // Leaves the outer switch so that the loop runs the block chosen in
                            // the inner switch.
                            break;
                    }
                }
            }
        }
    }
}
