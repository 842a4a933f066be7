/*
 * Two routines in an emulated ARM register context (ctx) fill in fields of an object whose address
 * arrives in R0 and return that address in R0. FUN_020C7E48 first runs FUN_020C7E24 on the same
 * object and then calls several helpers, passing some arguments in stack slots of its own 80-byte
 * frame. Guest memory is reached through Memory and Loads, and Scheduler.Cycles is charged for
 * fetches, loads and branches. Every call site has a numeric resume key: after a call, unwinding
 * that this site cannot take over ends the method, and on entry a pending resume for a key jumps
 * straight past its call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4 and R14, runs FUN_020C74C0 on the object in R0, then stores a constant word at
        /// offsets 0 and 24 and zero at offset 184. Returns the object address in R0 with R4
        /// restored.
        /// </summary>
        public static void FUN_020C7E24(RecompContext ctx) {
            Recomp.NoteEntry(34373156u);
            // The caller's return address without its low bit; the exit code compares the popped
            // address with it to spot an ordinary return.
            uint target = ctx.R14 & ~1u;
            // A pending resume for key 34373164 skips the prologue and the call and continues at
            // the field stores below.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34373164u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34373152u, 4, true);
                Recomp.NoteBlock(ctx, 34373156u);
                // Pending scheduler events run before any memory is touched, once the cycle count
                // has reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34373156u);
                }
                // Pushes R4 and R14 as one 8-byte block, with R4 at the lower address; SP is
                // lowered only after both writes.
                uint r13 = ctx.R13;
                uint addr = r13 - 8u;
                Memory.Write32(addr, ctx.R4);
                Memory.Write32(addr + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                ctx.R13 = r13 - 8u;
                // Adding zero copies R0 to R4 and sets flags like a move: N and Z follow the
                // value, while C and V always come out false, since result < start never holds and
                // (start ^ result) is zero.
                uint start = ctx.R0;
                uint end = 0u;
                uint result = start + end;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < start;
                ctx.V = (int)((start ^ result) & (end ^ result)) < 0;
                ctx.R4 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(34370752u, true);
                // The return address is the resume key 34373164 with bit 0 set, so the callee
                // returns in the same instruction-set state.
                ctx.R14 = 34373165u;
                Recomp.PushActiveCall(34373164u);
                Funcs.FUN_020C74C0(ctx);
                Recomp.PopActiveCall();
                // During unwinding the method returns at once unless TryResumeAt accepts this
                // site.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373164u)) {
                    return;
                }
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34373152u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373184u);
            ctx.R0 = 34657128u;
            ctx.R1 = 0u;
            // R4 still holds the object address kept from R0 before the call, so these stores land
            // in the object even though FUN_020C74C0 may change R0.
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373188u);
            ctx.R0 = 34657176u;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 += 184u;
            // R0 was moved to R4 + 184, and R1 holds zero, so this clears the word at offset 184.
            Memory.Write32(ctx.R0, ctx.R1);
            uint num = ctx.R4;
            uint num2 = 0u;
            // Another add of zero, which puts the object address back in R0 as the return value.
            uint num3 = num + num2;
            ctx.N = (int)num3 < 0;
            ctx.Z = num3 == 0u;
            ctx.C = num3 < num;
            ctx.V = (int)((num ^ num3) & (num2 ^ num3)) < 0;
            ctx.R0 = num3;
            // Pops the saved R4 and return address from the 8-byte block and raises SP by 8.
            uint num4 = ctx.R13;
            uint num5 = num4;
            ctx.R4 = Memory.Read32(num5);
            uint num7 = Memory.Read32(num5 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num5, 2, false);
            ctx.R13 = num4 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1u) != 0);
            // A return address other than the entry R14 means the stack held some other target.
            if ((num7 & ~1u) != target) {
                // The unsigned subtraction checks for 34373158 up to 34373191, which lies within
                // this routine's code, and such a target raises a jump error.
                if ((num7 & ~1u) - 34373158u < 34u) {
                    throw Recomp.JumpError("FUN_020C7E24", 34373182u, num7);
                }
                // Other targets go through IndirectJump, after which TailJump is given the R14
                // held before that jump together with the original return address.
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, num7);
                Recomp.TailJump(ctx, r14, target);
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, and the popped address's bit 0 is put in its
            // place, so a return address with bit 0 set selects Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num7 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Takes the object in R0 and three more arguments in R1 to R3, runs FUN_020C7E24 on the
        /// object, sets further fields from the R1 record and from tables, calls a chain of
        /// helpers, and returns the object in R0.
        /// </summary>
        public static void FUN_020C7E48(RecompContext ctx) {
            Recomp.NoteEntry(34373192u);
            uint target = ctx.R14 & ~1u;
            // Each key names the spot right after one call or one branch target; a matching key
            // jumps to that label and skips all the earlier steps.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34373208u)) {
                    goto L0;
                } else if (Recomp.TakePendingResume(34373224u)) {
                    goto L1;
                } else if (Recomp.TakePendingResume(34373244u)) {
                    goto L2;
                } else if (Recomp.TakePendingResume(34373246u)) {
                    goto L3;
                } else if (Recomp.TakePendingResume(34373286u)) {
                    goto L4;
                } else if (Recomp.TakePendingResume(34373302u)) {
                    goto L5;
                } else if (Recomp.TakePendingResume(34373304u)) {
                    goto L6;
                } else if (Recomp.TakePendingResume(34373312u)) {
                    goto L7;
                } else if (Recomp.TakePendingResume(34373334u)) {
                    goto L8;
                } else if (Recomp.TakePendingResume(34373342u)) {
                    goto L9;
                } else if (Recomp.TakePendingResume(34373386u)) {
                    goto L10;
                } else if (Recomp.TakePendingResume(34373404u)) {
                    goto L11;
                } else if (Recomp.TakePendingResume(34373414u)) {
                    goto L12;
                } else if (Recomp.TakePendingResume(34373416u)) {
                    goto L13;
                } else if (Recomp.TakePendingResume(34373452u)) {
                    goto L14;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34373184u, 8, true);
            Recomp.NoteBlock(ctx, 34373192u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34373192u);
            }
            // Pushes R3 to R7 and R14 (24 bytes), then reserves 80 bytes of locals. Offsets 0 to 8
            // are outgoing stack arguments, a block at 12 is passed to two helpers, and offsets 60
            // to 79 hold a copied table.
            uint r13 = ctx.R13;
            uint addr = r13 - 24u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4u, ctx.R4);
            Memory.Write32(addr + 8u, ctx.R5);
            Memory.Write32(addr + 12u, ctx.R6);
            Memory.Write32(addr + 16u, ctx.R7);
            Memory.Write32(addr + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = r13 - 24u;
            ctx.R13 -= 80u;
            // Arguments are kept in R5 (object), R4 (record), R6 (third argument) and R7 (fourth
            // argument) because these registers were saved and outlast the calls below.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            uint start = ctx.R3;
            uint end = 0u;
            uint result = start + end;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < start;
            ctx.V = (int)((start ^ result) & (end ^ result)) < 0;
            ctx.R7 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(34373156u, true);
            ctx.R14 = 34373209u;
            Recomp.PushActiveCall(34373208u);
            // R0 still holds the object, so FUN_020C7E24 works on it and leaves it in R0 on
            // return.
            Funcs.FUN_020C7E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373208u)) {
                return;
            }

            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373184u, 4, true) + CPUTiming.FetchCycles(34373216u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373460u);
            ctx.R0 = 34656936u;
            // The record pointer goes to offset 104, and the words at 0 and 24 get new constants
            // that replace the ones FUN_020C7E24 wrote.
            Memory.Write32(ctx.R5 + 104u, ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373464u);
            ctx.R0 = 34656984u;
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            // The byte at record offset 6 is the argument to FUN_02098988, and the value it
            // returns picks the byte stored at offset 120.
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34179464u, true);
            ctx.R14 = 34373225u;
            Recomp.PushActiveCall(34373224u);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373224u)) {
                return;
            }

            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373216u, 2, true);
            uint start2 = ctx.R0;
            ctx.Z = start2 == 0u;
            // A zero result falls through to L2, which uses 2 as the byte.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34373244u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34373216u, 8, true);
                // For a nonzero result, the byte at result + 109 is an index with a 176-byte
                // stride into the table at 35282678. An index of 3, for example, reads offset 528.
                ctx.R0 += 109u;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 176u;
                ctx.R2 = ctx.R1;
                start2 = ctx.R0 * ctx.R2;
                ctx.R2 = start2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34373468u);
                ctx.R0 = 35282678u;
                ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(34373246u, true);
                goto L3;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373216u, 1, true);
            ctx.R1 = 2u;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373216u, 1, true) + CPUTiming.FetchCycles(34373248u, 16, true) + CPUTiming.FetchCycles(34373280u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 120u;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = 6u;
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = 3u;
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // The halfword at record offset 4 times 6 indexes the byte table at 34624233. A
            // halfword of 10, for example, reads byte 60, which is passed in R2.
            ctx.R2 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R3 = 6u;
            ctx.R0 = ctx.R5;
            start2 = ctx.R2 * ctx.R3;
            ctx.R3 = start2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373472u);
            ctx.R2 = 34624233u;
            ctx.R1 = 2u;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            // The third argument is copied into R3 by an add of zero, which clears C and V.
            start2 = ctx.R6;
            uint end2 = 0u;
            uint result2 = start2 + end2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = result2 < start2;
            ctx.V = (int)((start2 ^ result2) & (end2 ^ result2)) < 0;
            ctx.R3 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34357968u, true);
            ctx.R14 = 34373287u;
            Recomp.PushActiveCall(34373286u);
            Funcs.FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373286u)) {
                return;
            }

            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373280u, 6, true);
            ctx.R0 = 0u;
            // Clears offsets 116 and 112. The unsigned compare below then stores 1 at offset 124
            // when the record's byte at offset 6 is 8 or more, and stores 0 otherwise.
            Memory.Write32(ctx.R5 + 116u, ctx.R0);
            Memory.Write32(ctx.R5 + 112u, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            uint start3 = ctx.R0;
            uint end3 = 8u;
            ctx.C = start3 >= end3;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34373302u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34373280u, 2, true);
                ctx.R0 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34373304u, true);
                goto L6;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373280u, 1, true);
            ctx.R0 = 1u;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373280u, 4, true);
            Memory.Write32(ctx.R5 + 124u, ctx.R0);
            start2 = ctx.R5;
            end2 = 0u;
            result2 = start2 + end2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = result2 < start2;
            ctx.V = (int)((start2 ^ result2) & (end2 ^ result2)) < 0;
            ctx.R0 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359680u, true);
            ctx.R14 = 34373313u;
            Recomp.PushActiveCall(34373312u);
            // FUN_020C4980 is given the object; a zero result skips the next two calls and goes to
            // L9.
            Funcs.FUN_020C4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373312u)) {
                return;
            }

            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373312u, 2, true);
            start2 = ctx.R0;
            ctx.Z = start2 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34373342u, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34373312u, 9, true);
            // Stack arguments 0 and 1 are set, and then R1 = 0, R2 = 0 and R3 = 1 << 12 = 4096.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R3 = 1u;
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            start2 = ctx.R5;
            end2 = 0u;
            result2 = start2 + end2;
            ctx.V = (int)((start2 ^ result2) & (end2 ^ result2)) < 0;
            ctx.R0 = result2;
            ctx.R2 = 0u;
            start2 = ctx.R3 << 12;
            ctx.N = (int)start2 < 0;
            ctx.Z = start2 == 0u;
            // The carry is bit 20 of the old R3, the last bit shifted out by the shift left of 12.
            // With R3 = 1 it is clear.
            ctx.C = (ctx.R3 & 1048576u) != 0;
            ctx.R3 = start2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359708u, true);
            ctx.R14 = 34373335u;
            Recomp.PushActiveCall(34373334u);
            Funcs.FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373334u)) {
                return;
            }

            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373312u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373476u);
            ctx.R1 = 34655648u;
            start2 = ctx.R5;
            end2 = 0u;
            result2 = start2 + end2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = result2 < start2;
            ctx.V = (int)((start2 ^ result2) & (end2 ^ result2)) < 0;
            ctx.R0 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359852u, true);
            ctx.R14 = 34373343u;
            Recomp.PushActiveCall(34373342u);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373342u)) {
                return;
            }

            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373312u, 1, true) + CPUTiming.FetchCycles(34373344u, 16, true) + CPUTiming.FetchCycles(34373376u, 5, true);
            // The same 6-byte-stride byte is read again. Times 4, it indexes words at 34637952,
            // and the word found is stored at offset 180.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R0 = 6u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373480u);
            ctx.R4 = 34574312u;
            ctx.R2 = ctx.R1;
            start2 = ctx.R0 * ctx.R2;
            ctx.R2 = start2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373472u);
            ctx.R0 = 34624233u;
            // R3 points at the copy area at SP + 60, and R2 = 2 sets the number of passes for the
            // copy loop.
            ctx.R3 = ctx.R13 + 60u;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            ctx.R2 = 2u;
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373484u);
            ctx.R0 = 34637952u;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 += 180u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 += 188u;
            // Offset 188 gets the fourth argument and offset 128 gets 1. R4 now holds the source
            // table address 34574312, no longer the record.
            Memory.Write32(ctx.R0, ctx.R7);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1u;
            ctx.R0 += 128u;
            Memory.Write32(ctx.R0, ctx.R1);

            // Each pass copies 8 bytes from R4 to R3 and advances both pointers, and it counts R2
            // down until it reaches zero. Two passes plus the single word after the loop copy 20
            // bytes, which fill SP + 60 to SP + 79 exactly.
            L10:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34373376u, 4, true);
            Recomp.NoteBlock(ctx, 34373386u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34373386u);
            }
            uint num = ctx.R4;
            uint num2 = num;
            ctx.R0 = Memory.Read32(num2);
            ctx.R1 = Memory.Read32(num2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, false);
            ctx.R4 = num + 8u;
            uint num3 = ctx.R3;
            uint num4 = num3;
            Memory.Write32(num4, ctx.R0);
            Memory.Write32(num4 + 4u, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num4, 2, true);
            ctx.R3 = num3 + 8u;
            uint start4 = ctx.R2;
            uint end4 = 1u;
            uint result3 = start4 - end4;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0u;
            ctx.C = start4 >= end4;
            ctx.V = (int)((start4 ^ end4) & (start4 ^ result3)) < 0;
            ctx.R2 = result3;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34373386u, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34373376u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4);
            Memory.Write32(ctx.R3, ctx.R0);
            // FUN_01FF865C receives the address of the local block at SP + 12.
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34373405u;
            Recomp.PushActiveCall(34373404u);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373404u)) {
                return;
            }

            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373376u, 2, true) + CPUTiming.FetchCycles(34373408u, 1, true);
            // A nonzero word at offset 124 (record byte 8 or more) selects 1253376 at L12; zero
            // selects 4294762496. The chosen value is stored at SP + 48.
            ctx.R0 = Loads.Word(ctx.R5 + 124u);
            start4 = ctx.R0;
            ctx.Z = start4 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34373414u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34373408u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34373488u);
                ctx.R0 = 4294762496u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34373416u, true);
                goto L13;
            }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373408u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34373492u);
            ctx.R0 = 1253376u;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34373408u, 12, true) + CPUTiming.FetchCycles(34373440u, 6, true);
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            // The fourth argument indexes the five copied words; an index of 2, for example, reads
            // SP + 68.
            ctx.R1 = ctx.R7 << 2;
            ctx.R0 = ctx.R13 + 60u;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R6 + 40u);
            ctx.R1 = Loads.Word(ctx.R6 + 44u);
            // SP + 52 gets the word at offset 40 of the third argument plus the table value, and
            // SP + 56 gets the word at offset 44 plus half the table value.
            ctx.R0 = ctx.R0 + ctx.R2;
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero:
            // -5 becomes -4 and then -2, while 5 gives 2.
            ctx.R0 = ctx.R2 >> 31;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R0 = ctx.R5;
            start2 = ctx.R6;
            end2 = 0u;
            result2 = start2 + end2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = result2 < start2;
            ctx.V = (int)((start2 ^ result2) & (end2 ^ result2)) < 0;
            ctx.R1 = result2;
            // FUN_020C7500 gets the object, the third argument, and the block at SP + 12 that was
            // just filled in.
            ctx.R2 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34370816u, true);
            ctx.R14 = 34373453u;
            Recomp.PushActiveCall(34373452u);
            Funcs.FUN_020C7500(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34373452u)) {
                return;
            }

            L14:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34373440u, 3, true);
            // The object address goes back in R0 as the return value. The 80-byte locals are
            // freed, and then the six saved words are popped.
            uint start5 = ctx.R5;
            uint end5 = 0u;
            uint result4 = start5 + end5;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0u;
            ctx.C = result4 < start5;
            ctx.V = (int)((start5 ^ result4) & (end5 ^ result4)) < 0;
            ctx.R0 = result4;
            ctx.R13 += 80u;
            uint num5 = ctx.R13;
            uint num6 = num5;
            ctx.R3 = Memory.Read32(num6);
            ctx.R4 = Memory.Read32(num6 + 4u);
            ctx.R5 = Memory.Read32(num6 + 8u);
            ctx.R6 = Memory.Read32(num6 + 12u);
            ctx.R7 = Memory.Read32(num6 + 16u);
            uint num7 = Memory.Read32(num6 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(num6, 6, false);
            ctx.R13 = num5 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(num7, (num7 & 1u) != 0);
            // A popped address other than the entry return address is looked up among this
            // routine's own branch targets, and each match continues at its label.
            if ((num7 & ~1u) != target) {
                uint num8 = num7 & ~1u;
                switch (num8) {
                case 34373416u:
                    goto L13;
                case 34373414u:
                    goto L12;
                case 34373386u:
                    goto L10;
                case 34373342u:
                    goto L9;
                case 34373304u:
                    goto L6;
                case 34373302u:
                    goto L5;
                case 34373246u:
                    goto L3;
                case 34373244u:
                    goto L2;
                }
                // Any other address from 34373194 through 34373495 falls inside this routine's
                // code and raises a jump error. Anything else goes out through IndirectJump and
                // TailJump.
                if ((num7 & ~1u) - 34373194u < 302u) {
                    throw Recomp.JumpError("FUN_020C7E48", 34373456u, num7);
                }
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, num7);
                Recomp.TailJump(ctx, r14, target);
            }
            // As in FUN_020C7E24, bit 0 of the popped address sets CPSR bit 5 (Thumb state).
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num7 & 1u) << 5), 0xFF);
        }
    }
}
