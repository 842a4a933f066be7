/*
 * Runs a block of ARM Thumb code against the register file in RecompContext and the emulated
 * Memory, charging each fetch, load, store and branch to Scheduler.Cycles so that emulated time
 * moves with the work. It takes an object pointer in R0 and a byte-string pointer in R1, fills
 * fields of that object from a chain of helper calls, and links it to a second object whose
 * address is kept at offset 48 of the first. The object pointer is handed back in R0. Every call
 * site is tagged with its own address, so an unwind can stop here and later re-enter at the
 * matching label through the pending-resume checks at the top. On exit, the saved link value
 * decides whether control returns to the caller, re-enters a label in this routine, or leaves by
 * an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Register contract: R0 is the object to fill and R1 points at a byte string. R4–R7 and
        /// R14 are saved in a 20-byte frame and R4–R7 are reloaded from it before leaving. R13 is
        /// put back to its entry value, and R0 on return equals the incoming R0.
        /// </summary>
        public static void FUN_020BF4B8(RecompContext ctx)
        {
            // Records entry under this routine's own address before any resume handling, so that a
            // resumed run is also noted.
            Recomp.NoteEntry(34337976);
            // Clears bit 0, the Thumb marker, of the caller's link value. At exit the popped
            // return value, masked the same way, is compared with this to detect a plain return;
            // for example, R14 = 33554433 gives 33554432 here.
            uint returnAddress_6 = (uint)((ulong)ctx.R14 & 4294967294UL);
            // When an unwind is waiting to resume, each TakePendingResume test names one call site
            // or branch target in this routine. The first match jumps straight to its label and
            // skips the prologue. With no match, execution starts from the top as usual.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34338000))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34338010))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34338020))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34338028))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34338036))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34338124))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34338142))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34338172))
                {
                    goto L7;
                }
                if (Recomp.TakePendingResume(34338184))
                {
                    goto L8;
                }
                if (Recomp.TakePendingResume(34338202))
                {
                    goto L9;
                }
                if (Recomp.TakePendingResume(34338240))
                {
                    goto L10;
                }
                if (Recomp.TakePendingResume(34338250))
                {
                    goto L11;
                }
                if (Recomp.TakePendingResume(34338266))
                {
                    goto L12;
                }
                if (Recomp.TakePendingResume(34338294))
                {
                    goto L13;
                }
                if (Recomp.TakePendingResume(34338302))
                {
                    goto L14;
                }
                if (Recomp.TakePendingResume(34338344))
                {
                    goto L15;
                }
                if (Recomp.TakePendingResume(34338364))
                {
                    goto L16;
                }
                if (Recomp.TakePendingResume(34338400))
                {
                    goto L17;
                }
                if (Recomp.TakePendingResume(34338424))
                {
                    goto L18;
                }
                if (Recomp.TakePendingResume(34338432))
                {
                    goto L19;
                }
                if (Recomp.TakePendingResume(34338440))
                {
                    goto L20;
                }
                if (Recomp.TakePendingResume(34338442))
                {
                    goto L21;
                }
                if (Recomp.TakePendingResume(34338476))
                {
                    goto L22;
                }
                if (Recomp.TakePendingResume(34338520))
                {
                    goto L23;
                }
                if (Recomp.TakePendingResume(34338530))
                {
                    goto L24;
                }
                if (Recomp.TakePendingResume(34338562))
                {
                    goto L25;
                }
                if (Recomp.TakePendingResume(34338570))
                {
                    goto L26;
                }
                if (Recomp.TakePendingResume(34338590))
                {
                    goto L27;
                }
                if (Recomp.TakePendingResume(34338598))
                {
                    goto L28;
                }
                if (Recomp.TakePendingResume(34338602))
                {
                    goto L29;
                }
                if (Recomp.TakePendingResume(34338624))
                {
                    goto L30;
                }
                if (Recomp.TakePendingResume(34338640))
                {
                    goto L31;
                }
                if (Recomp.TakePendingResume(34338662))
                {
                    goto L32;
                }
            }
            // Charges the fetch cost of the first block before any work. The event check that
            // follows may run scheduled events once the cycle count reaches the next event time.
            Scheduler.Cycles += CPUTiming.FetchCycles(34337952, 4, true) + CPUTiming.FetchCycles(34337984, 6, true);
            Recomp.NoteBlock(ctx, 34337976);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34337976);
            }
            // Pushes R4, R5, R6, R7 and R14 at ascending addresses in the 20 bytes just below SP,
            // then lowers SP by 20. The epilogue pops them in the same order.
            uint r13_23 = ctx.R13;
            uint destination_106 = r13_23 - 20;
            Memory.Write32(destination_106, ctx.R4);
            Memory.Write32(destination_106 + 4, ctx.R5);
            Memory.Write32(destination_106 + 8, ctx.R6);
            Memory.Write32(destination_106 + 12, ctx.R7);
            Memory.Write32(destination_106 + 16, ctx.R14);
            // Takes back the cycles saved by doing five sequential stores as one burst rather than
            // five separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(destination_106, 5, true);
            ctx.R13 = r13_23 - 20;
            // Reserves 172 bytes of locals. SP+12 is the buffer passed to the first helper calls,
            // and SP..SP+11 later receives a 12-byte copy checked against bounds.
            ctx.R13 = ctx.R13 - 172;
            // R4 keeps the object pointer for the whole routine; every field write below is
            // relative to it, and it becomes the return value.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338668);
            ctx.R0 = 34654920;
            ctx.R5 = ctx.R1;
            ctx.R6 = 0;
            // Stores the constant loaded from the literal pool into the object's first word before
            // anything else is filled in.
            Memory.Write32(ctx.R4, ctx.R0);
            // Reads the first byte of the string sign-extended and compares it with 43. Only Z is
            // needed for the branch that follows.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R6);
            uint value_2 = ctx.R0 - 43;
            ctx.Z = value_2 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338000, true);
            }
            else
            {
                // On a match, R6 = 1 records that the leading byte was 43, and R5 steps past it.
                // R6 later chooses between the L17 and L21 paths.
                Scheduler.Cycles += CPUTiming.FetchCycles(34337984, 2, true);
                ctx.R6 = 1;
                ctx.R5 = ctx.R5 + 1;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34337984, 5, true);
            // Passes the string pointer in R0, which is past the skipped byte if there was one.
            // The add of zero only refreshes C and V. R7 is set to 0 here and later used as the
            // zero written into halfword fields.
            uint value_6 = ctx.R5;
            uint operand2_2 = 0;
            uint sum_2 = value_6 + operand2_2;
            ctx.C = sum_2 < value_6;
            ctx.V = (int)((value_6 ^ sum_2) & (operand2_2 ^ sum_2)) < 0;
            ctx.R0 = sum_2;
            ctx.R1 = 0;
            uint value_8 = 0;
            ctx.N = (int)value_8 < 0;
            ctx.Z = value_8 == 0;
            ctx.R7 = value_8;
            // R14 gets the call-site address plus one, so bit 0 marks a Thumb return.
            // PushActiveCall and PopActiveCall bracket the call with that call-site address.
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036, true);
            ctx.R14 = 34338011;
            Recomp.PushActiveCall(34338010);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and it cannot resume at this call site, the
            // routine returns at once so the unwind carries on outward. The same test follows
            // every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338010))
            {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34337984, 3, true) + CPUTiming.FetchCycles(34338016, 2, true);
            // R0 = SP+12, the local buffer, with R1 = string pointer and R2 = 0. The next two
            // calls reuse the same buffer, so their order matters.
            ctx.R0 = ctx.R13 + 12;
            uint value_9 = ctx.R5;
            uint operand2_3 = 0;
            uint sum_3 = value_9 + operand2_3;
            ctx.C = sum_3 < value_9;
            ctx.V = (int)((value_9 ^ sum_3) & (operand2_3 ^ sum_3)) < 0;
            ctx.R1 = sum_3;
            uint value_10 = 0;
            ctx.N = (int)value_10 < 0;
            ctx.Z = value_10 == 0;
            ctx.R2 = value_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876, true);
            ctx.R14 = 34338021;
            Recomp.PushActiveCall(34338020);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338020))
            {
                return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338016, 4, true);
            // Calls with the same buffer and R1 = 1; the value returned in R0 becomes the object's
            // field at offset 4.
            ctx.R0 = ctx.R13 + 12;
            uint value_11 = 1;
            ctx.N = (int)value_11 < 0;
            ctx.Z = value_11 == 0;
            ctx.R1 = value_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 34338029;
            Recomp.PushActiveCall(34338028);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338028))
            {
                return;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338016, 4, true);
            // Saves that result at R4+4 before R0 is overwritten. L4 reads through this pointer,
            // so the store has to come before FUN_0202E040 runs on the buffer.
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            ctx.R0 = ctx.R13 + 12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34338037;
            Recomp.PushActiveCall(34338036);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338036))
            {
                return;
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338016, 6, true) + CPUTiming.FetchCycles(34338048, 16, true) + CPUTiming.FetchCycles(34338080, 16, true);
            // R2 is the pointer saved at R4+4. Offset 16 receives R2+28, and offset 8 receives
            // R2+28 plus eight times the halfword at R2+16. For example, a halfword of 3 gives
            // R2+52.
            ctx.R2 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R1 + 28;
            Memory.Write32(ctx.R4 + 16, ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R2 + 16);
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            // Each step reloads the halfword at R4+34 and clears one bit (values 2, 4 and 64, then
            // 1 below), while R7 = 0 is written to the halfwords at 32, 28 and 30 in between.
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R0 = 2;
            Memory.Write16(ctx.R4 + 32, (ushort)ctx.R7);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R0 = 4;
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R7);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R0 = 64;
            Memory.Write16(ctx.R4 + 30, (ushort)ctx.R7);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R1);
            ctx.R0 = 20;
            // Offset 20 receives the signed halfword at R2+20, sign-extended to a full word.
            ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            Memory.Write32(ctx.R4 + 20, ctx.R0);
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R1);
            ctx.R0 = 255;
            ctx.R1 = Loads.Halfword(ctx.R2 + 12);
            // Adds 65280 to the halfword at R2+12 and keeps the low 16 bits, which is the value
            // minus 256 modulo 65536. Values greater than 1 branch to L7. For example, 258 gives 2
            // and branches, 0 gives 65280 and branches, and 256 or 257 give 0 or 1 and fall
            // through.
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint value_26 = ctx.R0;
            uint operand2_4 = 1;
            uint difference_2 = value_26 - operand2_4;
            ctx.Z = difference_2 == 0;
            ctx.C = value_26 >= operand2_4;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338172, true);
                goto L7;
            }
            // Runs only when that halfword is 256 or 257. It passes the word at the pool address
            // plus 16 in R0, with the halfword at R2+14 in R2.
            Scheduler.Cycles += CPUTiming.FetchCycles(34338112, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338672);
            ctx.R0 = 35242192;
            ctx.R2 = Loads.Halfword(ctx.R2 + 14);
            ctx.R0 = Loads.Word(ctx.R0);
            uint value_28 = ctx.R0;
            uint operand2_5 = 16;
            uint sum_4 = value_28 + operand2_5;
            ctx.N = (int)sum_4 < 0;
            ctx.Z = sum_4 == 0;
            ctx.C = sum_4 < value_28;
            ctx.V = (int)((value_28 ^ sum_4) & (operand2_5 ^ sum_4)) < 0;
            ctx.R0 = sum_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800, true);
            ctx.R14 = 34338125;
            Recomp.PushActiveCall(34338124);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338124))
            {
                return;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338112, 7, true);
            // R5 = word at offset 40 of the returned structure; this is the linked object, stored
            // at R4+48. R5 stays live for the bit copy at L6.
            ctx.R5 = Loads.Word(ctx.R0 + 40);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R4 + 48, ctx.R5);
            ctx.R0 = ctx.R0 + 224;
            ctx.R0 = Loads.Word(ctx.R0);
            uint value_32 = ctx.R0;
            uint operand2_6 = 0;
            uint difference_4 = value_32 - operand2_6;
            ctx.N = (int)difference_4 < 0;
            ctx.Z = difference_4 == 0;
            ctx.C = value_32 >= operand2_6;
            ctx.V = (int)((value_32 ^ operand2_6) & (value_32 ^ difference_4)) < 0;
            // The word at offset 224 of the linked object is this routine's own field, written at
            // L12. If it is nonzero, that earlier value is passed in R0 to FUN_020BF77C before L12
            // replaces it with R4.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338142, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338112, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34338684, true);
                ctx.R14 = 34338143;
                Recomp.PushActiveCall(34338142);
                Funcs.FUN_020BF77C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338142))
                {
                    return;
                }
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338112, 1, true) + CPUTiming.FetchCycles(34338144, 14, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338676);
            // The mask clears bit 8 of the halfword at R4+34. R1 takes bit 6 of the word at offset
            // 256 of the linked object. The 16-bit round trip leaves a 0/1 value unchanged, and
            // the final shifts place it at bit 8, so bit 6 of that word becomes bit 8 of the
            // flags.
            ctx.R0 = 4294967039;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            ctx.R1 = ctx.R1 << 25;
            ctx.R1 = ctx.R1 >> 31;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 23;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34338240, true);
            // Skips the L7 path, which repeats this work for the other case.
            goto L10;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338144, 2, true) + CPUTiming.FetchCycles(34338176, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338672);
            ctx.R0 = 35242192;
            ctx.R2 = Loads.Halfword(ctx.R2 + 14);
            ctx.R0 = Loads.Word(ctx.R0);
            uint value_34 = ctx.R0;
            uint operand2_7 = 16;
            uint sum_5 = value_34 + operand2_7;
            ctx.N = (int)sum_5 < 0;
            ctx.Z = sum_5 == 0;
            ctx.C = sum_5 < value_34;
            ctx.V = (int)((value_34 ^ sum_5) & (operand2_7 ^ sum_5)) < 0;
            ctx.R0 = sum_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800, true);
            ctx.R14 = 34338185;
            Recomp.PushActiveCall(34338184);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338184))
            {
                return;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338176, 7, true);
            ctx.R5 = Loads.Word(ctx.R0 + 40);
            ctx.R0 = ctx.R5;
            Memory.Write32(ctx.R4 + 48, ctx.R5);
            ctx.R0 = ctx.R0 + 224;
            ctx.R0 = Loads.Word(ctx.R0);
            uint value_38 = ctx.R0;
            uint operand2_8 = 0;
            uint difference_6 = value_38 - operand2_8;
            ctx.N = (int)difference_6 < 0;
            ctx.Z = difference_6 == 0;
            ctx.C = value_38 >= operand2_8;
            ctx.V = (int)((value_38 ^ operand2_8) & (value_38 ^ difference_6)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338202, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338176, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34338684, true);
                ctx.R14 = 34338203;
                Recomp.PushActiveCall(34338202);
                Funcs.FUN_020BF77C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338202))
                {
                    return;
                }
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338176, 3, true) + CPUTiming.FetchCycles(34338208, 16, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338676);
            ctx.R0 = 4294967039;
            // R2 takes the linked object pointer early so that the bit-3 set at offset 30 below
            // can use it after the flag copy.
            ctx.R2 = Loads.Word(ctx.R4 + 48);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            ctx.R1 = ctx.R1 << 25;
            ctx.R1 = ctx.R1 >> 31;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 23;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);
            // The only difference from the L6 path: it sets bit 3 (value 8) of the halfword at
            // offset 30 of the linked object.
            ctx.R1 = Loads.Halfword(ctx.R2 + 30);
            ctx.R0 = 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R2 + 30, (ushort)ctx.R0);
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338240, 5, true);
            // Both paths meet here. R0 = linked object and R1 = R4+44, the address of a field of
            // this object; the result is stored at offset 40.
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            uint value_40 = ctx.R1;
            uint operand2_9 = 44;
            uint sum_6 = value_40 + operand2_9;
            ctx.N = (int)sum_6 < 0;
            ctx.Z = sum_6 == 0;
            ctx.C = sum_6 < value_40;
            ctx.V = (int)((value_40 ^ sum_6) & (operand2_9 ^ sum_6)) < 0;
            ctx.R1 = sum_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34337948, true);
            ctx.R14 = 34338251;
            Recomp.PushActiveCall(34338250);
            Funcs.FUN_020BF49C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338250))
            {
                return;
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338240, 8, true);
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34338680);
            // R1 = the word stored at the pool address, R2 = 0, and R5 = 0 so that R5 can serve as
            // a flag right after the call.
            ctx.R1 = 34601404;
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = 0;
            uint value_41 = 0;
            ctx.N = (int)value_41 < 0;
            ctx.Z = value_41 == 0;
            ctx.R5 = value_41;
            Scheduler.Cycles += CPUTiming.JumpCycles(33937292, true);
            ctx.R14 = 34338267;
            Recomp.PushActiveCall(34338266);
            Funcs.FUN_0205D78C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338266))
            {
                return;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338240, 3, true) + CPUTiming.FetchCycles(34338272, 10, true);
            // Saves the linked object's word at offset 140 into R4+24, then stores R4 at offset
            // 224 of the linked object. A later run of this routine on the same linked object
            // finds this pointer in the nonzero check after FUN_020BDC98.
            ctx.R1 = Loads.Word(ctx.R4 + 48);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 140;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + 224;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            Memory.Write32(ctx.R1, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            // Shifting left 28 then right 31 isolates bit 3 of the halfword at offset 36 of the
            // linked object; R5 becomes 1 only when that bit is set.
            ctx.R0 = Loads.Halfword(ctx.R0 + 36);
            ctx.R0 = ctx.R0 << 28;
            ctx.R0 = ctx.R0 >> 31;
            uint difference_8 = ctx.R0 - 1;
            ctx.Z = difference_8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338294, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338272, 1, true);
                ctx.R5 = 1;
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338272, 3, true);
            // R2 = 1 when R5 is nonzero and 0 otherwise, so R2 mirrors that bit 3.
            ctx.R2 = 1;
            uint value_44 = ctx.R5;
            ctx.Z = value_44 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338302, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338272, 1, true);
                ctx.R2 = 0;
            }
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338272, 1, true) + CPUTiming.FetchCycles(34338304, 16, true) + CPUTiming.FetchCycles(34338336, 4, true);
            // Clears bit 7 (value 128) of the flags at R4+34 and ORs in R2 shifted to bit 7. R7 =
            // 1 here is still live when L29 runs.
            ctx.R0 = Loads.Halfword(ctx.R4 + 34);
            ctx.R1 = 128;
            ctx.R7 = 1;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R2 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 << 31;
            ctx.R1 = ctx.R1 >> 24;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);
            // Clears bit 3 of the linked object's halfword at offset 36 only after that bit has
            // been copied into bit 7 of this object's flags.
            ctx.R2 = Loads.Word(ctx.R4 + 48);
            ctx.R0 = 8;
            ctx.R1 = Loads.Halfword(ctx.R2 + 36);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R2 + 36, (ushort)ctx.R1);
            // Indirect call through the linked object's first word, treated as a table, at entry
            // offset 16, with R0 = linked object and R1 = 1. Bit 0 of the loaded pointer picks
            // Thumb timing, and LookupFunc resolves the target.
            ctx.R5 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = 1;
            uint value_49 = ctx.R5;
            uint operand2_11 = 0;
            uint sum_7 = value_49 + operand2_11;
            ctx.N = (int)sum_7 < 0;
            ctx.Z = sum_7 == 0;
            ctx.C = sum_7 < value_49;
            ctx.V = (int)((value_49 ^ sum_7) & (operand2_11 ^ sum_7)) < 0;
            ctx.R0 = sum_7;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 16);
            uint calleeFunctionPointer_5 = ctx.R2;
            ctx.R14 = 34338345;
            Scheduler.Cycles += CPUTiming.JumpCycles(calleeFunctionPointer_5, (calleeFunctionPointer_5 & 1) != 0);
            ctx.R14 = 34338345;
            Recomp.LookupFunc(calleeFunctionPointer_5)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338344))
            {
                return;
            }
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338336, 10, true);
            // Uses R5, loaded from offset 48 before the indirect call, as the base, and sets bit 1
            // (value 2) of the halfword at offset 36.
            ctx.R1 = Loads.Halfword(ctx.R5 + 36);
            ctx.R0 = 2;
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5 + 36, (ushort)ctx.R0);
            // Calls with R0 = linked object, R1 = 1 and R2 = 0. R5 is zeroed so it can be stored
            // into offset 56 in the next block.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = 1;
            uint value_50 = 0;
            ctx.N = (int)value_50 < 0;
            ctx.Z = value_50 == 0;
            ctx.R5 = value_50;
            Scheduler.Cycles += CPUTiming.JumpCycles(33761960, true);
            ctx.R14 = 34338365;
            Recomp.PushActiveCall(34338364);
            Funcs.FUN_02032AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338364))
            {
                return;
            }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338336, 2, true) + CPUTiming.FetchCycles(34338368, 16, true);
            // The linked object's word at offset 140, whose old value was saved at R4+24, is
            // replaced by the signed halfword at offset 22 of the structure at R4+4.
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = 22;
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R2 = 4;
            ctx.R0 = ctx.R0 + 140;
            Memory.Write32(ctx.R0, ctx.R1);
            // Copies the linked object's word at offset 172 into R4+52 and stores 0 into R4+56.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 172;
            ctx.R0 = Loads.Word(ctx.R0);
            uint value_53 = ctx.R1;
            uint operand2_12 = 12;
            uint sum_8 = value_53 + operand2_12;
            ctx.C = sum_8 < value_53;
            ctx.V = (int)((value_53 ^ sum_8) & (operand2_12 ^ sum_8)) < 0;
            ctx.R1 = sum_8;
            Memory.Write32(ctx.R4 + 52, ctx.R0);
            Memory.Write32(ctx.R4 + 56, ctx.R5);
            // Calls with R0 = word at R4+8 (set in L4), R1 = R4+12 and R2 = 4. The call is charged
            // a flat 2 cycles. R5 = 4 stays live, and the bound checks at L22 use R5+252 = 256.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            uint value_55 = 4;
            ctx.N = (int)value_55 < 0;
            ctx.Z = value_55 == 0;
            ctx.R5 = value_55;
            Scheduler.Cycles += 2;
            ctx.R14 = 34338401;
            Recomp.PushActiveCall(34338400);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338400))
            {
                return;
            }
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338400, 2, true);
            // R6 is the leading-byte flag from the start. When it is zero, the routine takes the
            // L21 path; otherwise it runs this block and then jumps to L31.
            uint value_58 = ctx.R6;
            uint operand2_14 = 0;
            uint difference_10 = value_58 - operand2_14;
            ctx.Z = difference_10 == 0;
            ctx.V = (int)((value_58 ^ operand2_14) & (value_58 ^ difference_10)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338442, true);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34338400, 5, true);
            // Shifting left 24 then right 27 extracts bits 3 to 7 of the halfword at offset 18 as
            // a 5-bit number. Zero skips the call. C receives the last bit shifted out.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Halfword(ctx.R0 + 18);
            ctx.R0 = ctx.R0 << 24;
            uint value_60 = ctx.R0 >> 27;
            ctx.N = (int)value_60 < 0;
            ctx.Z = value_60 == 0;
            ctx.C = (ctx.R0 & 67108864) != 0;
            ctx.R1 = value_60;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338424, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338400, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 48);
                // Passes that number minus one with R0 = linked object + 68. For example, bits 3
                // to 7 holding 5 pass 4.
                ctx.R1 = ctx.R1 - 1;
                uint value_62 = ctx.R0;
                uint operand2_16 = 68;
                uint sum_10 = value_62 + operand2_16;
                ctx.N = (int)sum_10 < 0;
                ctx.Z = sum_10 == 0;
                ctx.C = sum_10 < value_62;
                ctx.V = (int)((value_62 ^ sum_10) & (operand2_16 ^ sum_10)) < 0;
                ctx.R0 = sum_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
                ctx.R14 = 34338425;
                Recomp.PushActiveCall(34338424);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338424))
                {
                    return;
                }
            }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338400, 4, true);
            // Indirect call through entry offset 28 of the linked object's table. The returned R0
            // is stored at R4+36.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint calleeFunctionPointer_7 = ctx.R1;
            ctx.R14 = 34338433;
            Scheduler.Cycles += CPUTiming.JumpCycles(calleeFunctionPointer_7, (calleeFunctionPointer_7 & 1) != 0);
            ctx.R14 = 34338433;
            Recomp.LookupFunc(calleeFunctionPointer_7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338432))
            {
                return;
            }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338432, 4, true);
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            Scheduler.Cycles += CPUTiming.JumpCycles(33953616, true);
            ctx.R14 = 34338441;
            Recomp.PushActiveCall(34338440);
            // Calls with the linked object in R0, then ends this path at L31.
            Funcs.FUN_02061750(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338440))
            {
                return;
            }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338432, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34338640, true);
            goto L31;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338432, 5, true);
            // R6 is reused as the structure pointer from R4+4. If bit 0 of its halfword at offset
            // 18 is clear, the routine goes to L29.
            ctx.R6 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Halfword(ctx.R6 + 18);
            ctx.R0 = ctx.R0 << 31;
            uint value_64 = ctx.R0 >> 31;
            ctx.Z = value_64 == 0;
            ctx.R0 = value_64;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338602, true);
                goto L29;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34338432, 6, true) + CPUTiming.FetchCycles(34338464, 6, true);
            // Copies 12 bytes, two words in one burst and then a third, from offset 116 of the
            // linked object to SP..SP+11. R7 keeps the SP address as R0 for the call, with R1 =
            // the structure at R4+4.
            ctx.R3 = Loads.Word(ctx.R4 + 48);
            ctx.R2 = ctx.R13;
            ctx.R3 = ctx.R3 + 116;
            uint source_4 = ctx.R3;
            uint address_16 = source_4;
            ctx.R0 = Memory.Read32(address_16);
            ctx.R1 = Memory.Read32(address_16 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_16, 2, false);
            ctx.R3 = source_4 + 8;
            ctx.R7 = ctx.R2;
            uint destination_64 = ctx.R2;
            uint address_19 = destination_64;
            Memory.Write32(address_19, ctx.R0);
            Memory.Write32(address_19 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_19, 2, true);
            ctx.R2 = destination_64 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R2, ctx.R0);
            uint value_67 = ctx.R7;
            uint operand2_18 = 0;
            uint sum_12 = value_67 + operand2_18;
            ctx.N = (int)sum_12 < 0;
            ctx.Z = sum_12 == 0;
            ctx.C = sum_12 < value_67;
            ctx.V = (int)((value_67 ^ sum_12) & (operand2_18 ^ sum_12)) < 0;
            ctx.R0 = sum_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33987424, true);
            ctx.R14 = 34338477;
            Recomp.PushActiveCall(34338476);
            Funcs.FUN_02069B60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338476))
            {
                return;
            }
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338464, 5, true);
            // R1 = ~255, which is -256 as a signed value, and R5+252 = 256. The word at SP is
            // tested first.
            ctx.R1 = 255;
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R1 = ~ctx.R1;
            uint value_69 = ctx.R2;
            uint operand2_19 = ctx.R1;
            uint difference_12 = value_69 - operand2_19;
            ctx.N = (int)difference_12 < 0;
            ctx.Z = difference_12 == 0;
            ctx.C = value_69 >= operand2_19;
            ctx.V = (int)((value_69 ^ operand2_19) & (value_69 ^ difference_12)) < 0;
            // Signed test: a value at or below -256 goes to L23.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338520, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338464, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 252;
                uint value_71 = ctx.R2;
                uint operand2_20 = ctx.R0;
                uint difference_13 = value_71 - operand2_20;
                ctx.N = (int)difference_13 < 0;
                ctx.Z = difference_13 == 0;
                ctx.C = value_71 >= operand2_20;
                ctx.V = (int)((value_71 ^ operand2_20) & (value_71 ^ difference_13)) < 0;
                // A value at or above 256 goes to L23; otherwise the next word, at SP+4, is
                // checked the same way.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34338520, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34338464, 1, true) + CPUTiming.FetchCycles(34338496, 2, true);
                    ctx.R2 = Loads.Word(ctx.R13 + 4);
                    uint value_73 = ctx.R2;
                    uint operand2_21 = ctx.R1;
                    uint difference_15 = value_73 - operand2_21;
                    ctx.N = (int)difference_15 < 0;
                    ctx.Z = difference_15 == 0;
                    ctx.C = value_73 >= operand2_21;
                    ctx.V = (int)((value_73 ^ operand2_21) & (value_73 ^ difference_15)) < 0;
                    // Same lower-bound test on the word at SP+4.
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34338520, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34338496, 4, true);
                        ctx.R0 = ctx.R5;
                        ctx.R0 = ctx.R0 + 252;
                        uint value_75 = ctx.R2;
                        uint operand2_23 = ctx.R0;
                        uint difference_17 = value_75 - operand2_23;
                        ctx.N = (int)difference_17 < 0;
                        ctx.Z = difference_17 == 0;
                        ctx.C = value_75 >= operand2_23;
                        ctx.V = (int)((value_75 ^ operand2_23) & (value_75 ^ difference_17)) < 0;
                        // Same upper-bound test on the word at SP+4; a value inside the bounds
                        // moves on to the word at SP+8.
                        if (ctx.N == ctx.V)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34338520, true);
                        }
                        else
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(34338496, 3, true);
                            ctx.R0 = Loads.Word(ctx.R13 + 8);
                            uint value_77 = ctx.R0;
                            uint operand2_24 = ctx.R1;
                            uint difference_19 = value_77 - operand2_24;
                            ctx.N = (int)difference_19 < 0;
                            ctx.Z = difference_19 == 0;
                            ctx.C = value_77 >= operand2_24;
                            ctx.V = (int)((value_77 ^ operand2_24) & (value_77 ^ difference_19)) < 0;
                            // Lower-bound test on the word at SP+8.
                            if (ctx.Z || ctx.N != ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(34338520, true);
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(34338496, 3, true);
                                ctx.R5 = ctx.R5 + 252;
                                uint value_79 = ctx.R0;
                                uint operand2_25 = ctx.R5;
                                uint difference_21 = value_79 - operand2_25;
                                ctx.N = (int)difference_21 < 0;
                                ctx.Z = difference_21 == 0;
                                ctx.C = value_79 >= operand2_25;
                                ctx.V = (int)((value_79 ^ operand2_25) & (value_79 ^ difference_21)) < 0;
                                // Only when all three words lie strictly between -256 and 256 does
                                // control skip L23 and go to L24. For example, (10, -255, 255)
                                // skips, while (256, 0, 0) does not.
                                if (ctx.N != ctx.V)
                                {
                                    Scheduler.Cycles += CPUTiming.JumpCycles(34338530, true);
                                    goto L24;
                                }
                            }
                        }
                    }
                }
            }
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338496, 4, true) + CPUTiming.FetchCycles(34338528, 1, true);
            // Indirect call through table entry 24 of the linked object, with R1 = the structure
            // at R4+4. It runs only when some copied word is out of bounds.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 24);
            uint calleeFunctionPointer_9 = ctx.R2;
            ctx.R14 = 34338531;
            Scheduler.Cycles += CPUTiming.JumpCycles(calleeFunctionPointer_9, (calleeFunctionPointer_9 & 1) != 0);
            ctx.R14 = 34338531;
            Recomp.LookupFunc(calleeFunctionPointer_9)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338530))
            {
                return;
            }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338528, 8, true);
            // Clears bit 0 of the flags at R4+34 again, then tests the halfword at offset 6 of the
            // block pointer stored at R4+16.
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R0 = 1;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = Loads.Halfword(ctx.R1 + 6);
            uint value_81 = ctx.R0;
            uint operand2_26 = 0;
            uint difference_23 = value_81 - operand2_26;
            ctx.Z = difference_23 == 0;
            ctx.V = (int)((value_81 ^ operand2_26) & (value_81 ^ difference_23)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338570, true);
                goto L26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34338528, 4, true);
            // Bit 1 of the halfword at offset 4. If it is clear, the routine goes to L26 without
            // calling through the table.
            ctx.R0 = Loads.Halfword(ctx.R1 + 4);
            ctx.R0 = ctx.R0 << 30;
            uint value_83 = ctx.R0 >> 31;
            ctx.N = (int)value_83 < 0;
            ctx.Z = value_83 == 0;
            ctx.C = (ctx.R0 & 1073741824) != 0;
            ctx.R0 = value_83;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338570, true);
                goto L26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34338528, 3, true) + CPUTiming.FetchCycles(34338560, 1, true);
            // Calls table entry 28. A result of -1 (all bits set) falls into L26; any other result
            // jumps to L27.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint calleeFunctionPointer_10 = ctx.R1;
            ctx.R14 = 34338563;
            Scheduler.Cycles += CPUTiming.JumpCycles(calleeFunctionPointer_10, (calleeFunctionPointer_10 & 1) != 0);
            ctx.R14 = 34338563;
            Recomp.LookupFunc(calleeFunctionPointer_10)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338562))
            {
                return;
            }
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338560, 4, true);
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            uint value_85 = ctx.R0;
            uint operand2_27 = ctx.R1;
            uint difference_25 = value_85 - operand2_27;
            ctx.N = (int)difference_25 < 0;
            ctx.Z = difference_25 == 0;
            ctx.C = value_85 >= operand2_27;
            ctx.V = (int)((value_85 ^ operand2_27) & (value_85 ^ difference_25)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338590, true);
                goto L27;
            }
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338560, 5, true);
            // Same 5-bit field test as the R6-nonzero path: bits 3 to 7 of the halfword at offset
            // 18, minus one, are passed to FUN_02032ADC when nonzero.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Halfword(ctx.R0 + 18);
            ctx.R0 = ctx.R0 << 24;
            uint value_87 = ctx.R0 >> 27;
            ctx.N = (int)value_87 < 0;
            ctx.Z = value_87 == 0;
            ctx.C = (ctx.R0 & 67108864) != 0;
            ctx.R1 = value_87;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338590, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338560, 5, true);
                ctx.R0 = Loads.Word(ctx.R4 + 48);
                ctx.R1 = ctx.R1 - 1;
                uint value_89 = ctx.R0;
                uint operand2_29 = 68;
                uint sum_14 = value_89 + operand2_29;
                ctx.N = (int)sum_14 < 0;
                ctx.Z = sum_14 == 0;
                ctx.C = sum_14 < value_89;
                ctx.V = (int)((value_89 ^ sum_14) & (operand2_29 ^ sum_14)) < 0;
                ctx.R0 = sum_14;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
                ctx.R14 = 34338591;
                Recomp.PushActiveCall(34338590);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338590))
                {
                    return;
                }
            }
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338560, 1, true) + CPUTiming.FetchCycles(34338592, 3, true);
            // Calls table entry 28 again and stores its result at R4+36. This path reaches L27
            // from L25 as well, so the entry can run twice.
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            uint calleeFunctionPointer_11 = ctx.R1;
            ctx.R14 = 34338599;
            Scheduler.Cycles += CPUTiming.JumpCycles(calleeFunctionPointer_11, (calleeFunctionPointer_11 & 1) != 0);
            ctx.R14 = 34338599;
            Recomp.LookupFunc(calleeFunctionPointer_11)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338598))
            {
                return;
            }
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338592, 2, true);
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34338640, true);
            goto L31;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338592, 11, true);
            // Clears bit 0 of the flags and ORs in R7. On the path from L21, R7 still holds the 1
            // set in L14, so bit 0 ends up set. R2 gets the same value for the call.
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R0 = 1;
            ctx.R2 = ctx.R7;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            uint value_91 = ctx.R6;
            uint operand2_30 = 0;
            uint sum_16 = value_91 + operand2_30;
            ctx.N = (int)sum_16 < 0;
            ctx.Z = sum_16 == 0;
            ctx.C = sum_16 < value_91;
            ctx.V = (int)((value_91 ^ sum_16) & (operand2_30 ^ sum_16)) < 0;
            ctx.R1 = sum_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34337208, true);
            ctx.R14 = 34338625;
            Recomp.PushActiveCall(34338624);
            // Calls with R0 = linked object and R1 = the structure from R4+4.
            Funcs.FUN_020BF1B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338624))
            {
                return;
            }
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338624, 8, true);
            // R5 is still 4, so R5+252 addresses offset 256 of the linked object. This clears bit
            // 4 (value 16) of that word, the same word whose bit 6 was copied earlier.
            ctx.R0 = ctx.R5;
            ctx.R2 = Loads.Word(ctx.R4 + 48);
            ctx.R0 = ctx.R0 + 252;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R0 = 16;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R5 = ctx.R5 + 252;
            Memory.Write32(ctx.R2 + ctx.R5, ctx.R1);
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34338624, 4, true);
            // When the halfword at offset 6 of the block at R4+16 is zero and bit 1 of the
            // halfword at offset 4 is set, FUN_020BFD7C runs on this object. Otherwise it goes
            // straight to the epilogue.
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = Loads.Halfword(ctx.R1 + 6);
            uint value_93 = ctx.R0;
            ctx.Z = value_93 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34338662, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34338624, 4, true);
                ctx.R0 = Loads.Halfword(ctx.R1 + 4);
                ctx.R0 = ctx.R0 << 30;
                uint value_95 = ctx.R0 >> 31;
                ctx.Z = value_95 == 0;
                ctx.R0 = value_95;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34338662, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34338656, 3, true);
                    uint value_97 = ctx.R4;
                    uint operand2_32 = 0;
                    uint sum_18 = value_97 + operand2_32;
                    ctx.N = (int)sum_18 < 0;
                    ctx.Z = sum_18 == 0;
                    ctx.C = sum_18 < value_97;
                    ctx.V = (int)((value_97 ^ sum_18) & (operand2_32 ^ sum_18)) < 0;
                    ctx.R0 = sum_18;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340220, true);
                    ctx.R14 = 34338663;
                    Recomp.PushActiveCall(34338662);
                    Funcs.FUN_020BFD7C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34338662))
                    {
                        return;
                    }
                }
            }
            L32:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34338656, 3, true);
            uint value_98 = ctx.R4;
            uint operand2_33 = 0;
            uint sum_19 = value_98 + operand2_33;
            ctx.N = (int)sum_19 < 0;
            ctx.Z = sum_19 == 0;
            ctx.C = sum_19 < value_98;
            ctx.V = (int)((value_98 ^ sum_19) & (operand2_33 ^ sum_19)) < 0;
            ctx.R0 = sum_19;
            // Frees the 172 bytes of locals, reloads R4–R7 and the saved link word from the
            // 20-byte frame, and lowers the cycle charge for the burst read.
            ctx.R13 = ctx.R13 + 172;
            uint source_8 = ctx.R13;
            uint address_22 = source_8;
            ctx.R4 = Memory.Read32(address_22);
            ctx.R5 = Memory.Read32(address_22 + 4);
            ctx.R6 = Memory.Read32(address_22 + 8);
            ctx.R7 = Memory.Read32(address_22 + 12);
            uint value_102 = Memory.Read32(address_22 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_22, 5, false);
            ctx.R13 = source_8 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_102, (value_102 & 1) != 0);
            // Bit 0 of the popped value is masked off for the comparison. A match with the entry
            // link value means a normal return, which goes through L33 to set the Thumb state.
            uint compare_1 = value_102 & 4294967294U;
            if (compare_1 == returnAddress_6)
            {
                goto L33;
            }
            uint compare_0 = compare_1;
            // A popped value naming one of these branch targets re-enters the routine at the
            // matching label.
            switch (compare_0)
            {
                case 34338000: goto L0;
                case 34338142: goto L6;
                case 34338172: goto L7;
                case 34338202: goto L9;
                case 34338240: goto L10;
                case 34338294: goto L13;
                case 34338302: goto L14;
                case 34338344: goto L15;
                case 34338424: goto L18;
                case 34338432: goto L19;
                case 34338442: goto L21;
                case 34338520: goto L23;
                case 34338530: goto L24;
                case 34338562: goto L25;
                case 34338570: goto L26;
                case 34338590: goto L27;
                case 34338598: goto L28;
                case 34338602: goto L29;
                case 34338640: goto L31;
                case 34338662: goto L32;
            }
            // Any other target from 34337978 up to 34338683 (34337978 + 706 - 1) lies inside this
            // routine but has no label, so it raises a jump error.
            if ((value_102 & 4294967294U) - 34337978 < 706)
            {
                throw Recomp.JumpError("FUN_020BF4B8", 34338666, value_102);
            }
            // A target outside the routine is followed with IndirectJump, and TailJump then works
            // from the link value read before that jump and the caller's return address.
            uint link_3 = ctx.R14;
            Recomp.IndirectJump(ctx, value_102);
            Recomp.TailJump(ctx, link_3, returnAddress_6);
            // Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb state bit, and
            // keeps every other bit.
            L33:
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((uint)(value_102 & 1) << 5), 255);
        }
    }
}
