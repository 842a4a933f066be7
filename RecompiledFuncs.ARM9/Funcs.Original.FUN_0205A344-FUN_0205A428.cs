/*
 * Runs three ARM9 routines against the shared RecompContext registers, guest Memory and the
 * Scheduler cycle counter. FUN_0205A344 gets a record from FUN_02059D94 and sets up a stack frame
 * with FUN_0205A5BC and FUN_02058558. It then walks a halfword array, adding one offset to the low
 * 10 bits and another to the top 4 bits of each entry. Next it calls a handler picked from a table
 * by the first argument's low three bits, and passes that handler's result with the array to
 * FUN_01FF97B4 before calling FUN_0205A5CC. FUN_0205A41C calls FUN_0205A5CC and hands its own
 * argument back in R0, while FUN_0205A428 forwards FUN_02059DFC's result to FUN_01FF979C with R0 =
 * 0 and R2 = 0x600. Each routine pushes registers on entry, pops them on exit, and can re-enter at
 * a post-call label when a resume is pending.
 */
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Recompiled from "FUN_0205A344" (0205A344-0205A41B).
        /// </summary>
        public static void FUN_0205A344(RecompContext ctx) {
            // Function entry
            Recomp.NoteEntry(33923908u);
            // Function exit target
            uint return_target = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, execution jumps to the label just after the call whose
            // return address matches. Each constant equals the hex address in its label's name;
            // for example, 33923920u is 0x0205A350. If none match, the body runs from its start.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33923920u)) {
                    goto L_0205A350;
                }
                if (Recomp.TakePendingResume(33923928u)) {
                    goto L_0205A358;
                }
                if (Recomp.TakePendingResume(33923940u)) {
                    goto L_0205A364;
                }
                if (Recomp.TakePendingResume(33923962u)) {
                    goto L_0205A37A;
                }
                if (Recomp.TakePendingResume(33923988u)) {
                    goto L_0205A394;
                }
                if (Recomp.TakePendingResume(33923992u)) {
                    goto L_0205A398;
                }
                if (Recomp.TakePendingResume(33924014u)) {
                    goto L_0205A3AE;
                }
                if (Recomp.TakePendingResume(33924042u)) {
                    goto L_0205A3CA;
                }
                if (Recomp.TakePendingResume(33924046u)) {
                    goto L_0205A3CE;
                }
                if (Recomp.TakePendingResume(33924062u)) {
                    goto L_0205A3DE;
                }
                if (Recomp.TakePendingResume(33924064u)) {
                    goto L_0205A3E0;
                }
                if (Recomp.TakePendingResume(33924072u)) {
                    goto L_0205A3E8;
                }
                if (Recomp.TakePendingResume(33924074u)) {
                    goto L_0205A3EA;
                }
                if (Recomp.TakePendingResume(33924088u)) {
                    goto L_0205A3F8;
                }
                if (Recomp.TakePendingResume(33924100u)) {
                    goto L_0205A404;
                }
                if (Recomp.TakePendingResume(33924106u)) {
                    goto L_0205A40A;
                }
            }
            // Charges fetch cycles for the block, then services scheduled events once the running
            // count reaches NextEvent, so events fire only at block boundaries.
            Scheduler.Cycles += CPUTiming.FetchCycles(33923904u, 6, true);
            Recomp.NoteBlock(ctx, 33923908u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33923908u);
            }
            // Pushes R1–R7 and LR into 32 bytes below sp; SequentialSaving is subtracted to
            // discount the consecutive accesses. The slots at sp and sp+8 are reused below as
            // local storage rather than only as saved registers.
            uint tmp32 = ctx.R13;
            uint base_address = tmp32 - 32u;
            Memory.Write32(base_address, ctx.R1);
            Memory.Write32(base_address + 4u, ctx.R2);
            Memory.Write32(base_address + 8u, ctx.R3);
            Memory.Write32(base_address + 12u, ctx.R4);
            Memory.Write32(base_address + 16u, ctx.R5);
            Memory.Write32(base_address + 20u, ctx.R6);
            Memory.Write32(base_address + 24u, ctx.R7);
            Memory.Write32(base_address + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(base_address, 8, true);
            ctx.R13 = tmp32 - 32;
            // R4 keeps the first argument for the table selection near the end. R6 keeps the
            // second for FUN_02058558, and R7 (set in the block below) keeps the third as the
            // amount added to each entry's top nibble.
            ctx.R4 = ctx.R0;
            ctx.R6 = ctx.R1;
            {
                // Move with flag update: adding 0 leaves the value unchanged, so N and Z follow it
                // while C and V always come out false.
                uint source = ctx.R2;
                uint operand = 0u;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R7 = dataOut;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33922452u, true);
            // LR gets the return address with bit 0 set (one past the label address) to mark a
            // Thumb return; PushActiveCall and PopActiveCall bracket the call.
            ctx.R14 = 33923921u;
            Recomp.PushActiveCall(33923920u);
            Funcs.FUN_02059D94(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this routine returns at once, unless TryResumeAt
            // accepts this call's return address; in that case execution carries on at the label
            // below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923920u)) return;
            L_0205A350:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923904u, 4, true);
            {
                // R5 keeps FUN_02059D94's result; the halfword at offset 20 of that record becomes
                // the low-field offset.
                uint source = ctx.R0;
                uint operand = 0u;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R5 = dataOut;
            }
            // FUN_0205A5BC receives the stack frame address in R0.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924540u, true);
            ctx.R14 = 33923929u;
            Recomp.PushActiveCall(33923928u);
            Funcs.FUN_0205A5BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923928u)) return;
            L_0205A358:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923904u, 4, true) + CPUTiming.FetchCycles(33923936u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33924108u);
            // Stores the constant 34600528u into the sp slot, then calls FUN_02058558 with R0 = sp
            // and R1 = the original second argument.
            ctx.R0 = 34600528u;
            {
                uint source = ctx.R6;
                uint operand = 0u;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R1 = dataOut;
            }
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33916248u, true);
            ctx.R14 = 33923941u;
            Recomp.PushActiveCall(33923940u);
            Funcs.FUN_02058558(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923940u)) return;
            L_0205A364:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923936u, 3, true);
            {
                // R6 = the halfword at R5+20, the amount added to the low 10 bits of each array
                // entry; a zero value skips that loop entirely.
                uint address = ctx.R5 + 20u;
                ctx.R6 = Loads.Halfword(address);
            }
            uint value = ctx.R6;
            ctx.Z = value == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33923992u, true);
                goto L_0205A398;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33923936u, 8, true);
            // The word in the sp+8 slot serves as a base pointer: its word at +8 is a byte length,
            // and entries start at +12. R3 = length >> 1 gives the halfword count; for example, 10
            // bytes gives 5 entries.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 8u);
            ctx.R5 = ctx.R5 + 12u;
            ctx.R3 = ctx.R0 >> 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33924112u);
            // 4294966272u is 0xFFFFFC00; shifting it right by 22 leaves 0x3FF, the mask for the
            // low 10 bits.
            ctx.R0 = 4294966272u;
            ctx.R0 = ctx.R0 >> 22;
            // Enters at the loop test, so a zero count runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(33923988u, true);
            goto L_0205A394;
            L_0205A37A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923936u, 3, true) + CPUTiming.FetchCycles(33923968u, 10, true);
            Recomp.NoteBlock(ctx, 33923962u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33923962u);
            }
            // Keeps the entry's upper 6 bits in R2 and adds R6 to the low 10 bits, truncating to
            // 16 bits and masking back to 10, so the field wraps modulo 1024. For example, 0x1203
            // with R6 = 0x10 gives 0x1213, and 0x13FF with R6 = 1 gives 0x1000.
            ctx.R1 = Loads.Halfword(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33924112u);
            ctx.R2 = 4294966272u;
            ctx.R3 = ctx.R3 - 1u;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R1 = ctx.R1 << 22;
            ctx.R1 = ctx.R1 >> 22;
            ctx.R1 = ctx.R1 + ctx.R6;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R5, (ushort)ctx.R1);
            ctx.R5 = ctx.R5 + 2u;
            L_0205A394:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923968u, 2, true);
            // Repeats the body while the remaining count in R3 is nonzero; the count is
            // decremented inside the body before the store.
            uint value4 = ctx.R3;
            ctx.Z = value4 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33923962u, true);
                goto L_0205A37A;
            }
            L_0205A398:
            Scheduler.Cycles += CPUTiming.FetchCycles(33923968u, 2, true);
            // Skips the nibble loop when the third argument (R7) is zero.
            uint value5 = ctx.R7;
            ctx.Z = value5 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33924046u, true);
                goto L_0205A3CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33923968u, 2, true) + CPUTiming.FetchCycles(33924000u, 7, true);
            // Reloads the same base from the sp+8 slot. R3 walks entries from +12 and R2 is the
            // halfword count. R0 is the third argument truncated to 16 bits, and R5 = 4294905855u
            // (0xFFFF0FFF) clears bits 12–15.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33924116u);
            ctx.R5 = 4294905855u;
            ctx.R3 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 8u);
            ctx.R3 = ctx.R3 + 12u;
            ctx.R2 = ctx.R0 >> 1;
            ctx.R0 = ctx.R7 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924042u, true);
            goto L_0205A3CA;
            L_0205A3AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924000u, 9, true) + CPUTiming.FetchCycles(33924032u, 5, true);
            Recomp.NoteBlock(ctx, 33924014u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33924014u);
            }
            // Extracts bits 12–15 with <<16 then >>28 and adds R0. It then moves the low 4 bits of
            // the sum back to bits 12–15 with <<28 then >>16, so the nibble wraps modulo 16. For
            // example, 0x3012 with R0 = 2 gives 0x5012, and 0xF012 with R0 = 2 gives 0x1012.
            ctx.R6 = Loads.Halfword(ctx.R3);
            ctx.R2 = ctx.R2 - 1u;
            ctx.R1 = ctx.R6;
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = ctx.R6 >> 28;
            ctx.R6 = ctx.R6 + ctx.R0;
            ctx.R6 = ctx.R6 << 16;
            ctx.R6 = ctx.R6 >> 16;
            ctx.R6 = ctx.R6 << 28;
            ctx.R1 = ctx.R1 & ctx.R5;
            ctx.R6 = ctx.R6 >> 16;
            ctx.R1 = ctx.R1 | ctx.R6;
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            ctx.R3 = ctx.R3 + 2u;
            L_0205A3CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924032u, 2, true);
            uint value7 = ctx.R2;
            ctx.Z = value7 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33924014u, true);
                goto L_0205A3AE;
            }
            L_0205A3CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924032u, 6, true);
            // R5 takes the array's byte length, which becomes R2 for FUN_01FF97B4 below.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R5 = Loads.Word(ctx.R0 + 8u);
            // R0 = 1 when bit 2 of the first argument is set, else 0; the block at L_0205A3E0 maps
            // that value to 1 or 0 again.
            ctx.R0 = 4u;
            ctx.R0 = ctx.R0 & ctx.R4;
            uint value8 = ctx.R0 - 4u;
            ctx.Z = value8 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33924062u, true);
                goto L_0205A3DE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33924032u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924064u, true);
            goto L_0205A3E0;
            L_0205A3DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924032u, 1, true);
            ctx.R0 = 0u;
            L_0205A3E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924064u, 2, true);
            uint value9 = ctx.R0;
            ctx.Z = value9 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33924072u, true);
                goto L_0205A3E8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33924064u, 2, true);
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924074u, true);
            goto L_0205A3EA;
            L_0205A3E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924064u, 1, true);
            ctx.R0 = 0u;
            L_0205A3EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924064u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33924120u);
            // Indexes 4-byte entries starting at 34489136u. Bit 2 of the first argument picks a
            // 16-byte row (R3 = 0 or 16), and bits 0–1 pick the entry within it (R1 = (R4 & 3) *
            // 4). For example, R4 = 6 reads the word at table + 16 + 8.
            ctx.R2 = 34489136u;
            ctx.R3 = ctx.R0 << 4;
            ctx.R0 = ctx.R4 << 30;
            ctx.R1 = ctx.R0 >> 28;
            {
                uint source = ctx.R2;
                uint operand = ctx.R3;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R0 = dataOut;
            }
            // The loaded word is the call target; LookupFunc resolves it to a callable, which
            // starts with that address in R0.
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            uint branch_target = ctx.R0;
            ctx.R14 = 33924089u;
            Scheduler.Cycles += CPUTiming.JumpCycles(branch_target, (branch_target & 1) != 0);
            ctx.R14 = 33924089u;
            Recomp.LookupFunc(branch_target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924088u)) return;
            L_0205A3F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924064u, 4, true) + CPUTiming.FetchCycles(33924096u, 2, true);
            // FUN_01FF97B4 gets R0 = the start of the entries (base + 12), R1 = the handler's R0
            // result and R2 = the byte length read earlier.
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R2 = ctx.R5;
            {
                uint source = ctx.R0;
                uint operand = 0xC;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R0 = dataOut;
            }
            // This call is charged a fixed 2 cycles instead of a JumpCycles figure.
            Scheduler.Cycles += 2L;
            ctx.R14 = 33924101u;
            Recomp.PushActiveCall(33924100u);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924100u)) return;
            L_0205A404:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924096u, 3, true);
            // FUN_0205A5CC receives the stack frame address, as FUN_0205A5BC did at the start.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924556u, true);
            ctx.R14 = 33924107u;
            Recomp.PushActiveCall(33924106u);
            Funcs.FUN_0205A5CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924106u)) return;
            L_0205A40A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33924096u, 1, true);
            // Pops R1–R7 and takes the saved LR as the jump target, then frees the 32-byte frame.
            uint address2 = ctx.R13;
            ctx.R1 = Memory.Read32(address2);
            ctx.R2 = Memory.Read32(address2 + 4u);
            ctx.R3 = Memory.Read32(address2 + 8u);
            ctx.R4 = Memory.Read32(address2 + 12u);
            ctx.R5 = Memory.Read32(address2 + 16u);
            ctx.R6 = Memory.Read32(address2 + 20u);
            ctx.R7 = Memory.Read32(address2 + 24u);
            uint jump_target = Memory.Read32(address2 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address2, 8, false);
            ctx.R13 += 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            // A popped address other than the caller's return address is matched against this
            // routine's labels. An address inside the routine's range that matches no label throws
            // JumpError. Any address outside goes through IndirectJump and then TailJump toward
            // return_target.
            if ((jump_target & 0xFFFFFFFE) != return_target) {
                if ((jump_target & 0xFFFFFFFE) == 33923962u) goto L_0205A37A;
                if ((jump_target & 0xFFFFFFFE) == 33923988u) goto L_0205A394;
                if ((jump_target & 0xFFFFFFFE) == 33923992u) goto L_0205A398;
                if ((jump_target & 0xFFFFFFFE) == 33924014u) goto L_0205A3AE;
                if ((jump_target & 0xFFFFFFFE) == 33924042u) goto L_0205A3CA;
                if ((jump_target & 0xFFFFFFFE) == 33924046u) goto L_0205A3CE;
                if ((jump_target & 0xFFFFFFFE) == 33924062u) goto L_0205A3DE;
                if ((jump_target & 0xFFFFFFFE) == 33924064u) goto L_0205A3E0;
                if ((jump_target & 0xFFFFFFFE) == 33924072u) goto L_0205A3E8;
                if ((jump_target & 0xFFFFFFFE) == 33924074u) goto L_0205A3EA;
                if ((jump_target & 0xFFFFFFFE) == 33924088u) goto L_0205A3F8;
                if ((jump_target & 0xFFFFFFFE) >= 33923910u && (jump_target & 0xFFFFFFFE) < 33924124u) {
                    throw Recomp.JumpError("FUN_0205A344", 33924106u, jump_target);
                }
                // return_cpsr captures LR before IndirectJump runs, and TailJump receives it
                // together with return_target.
                uint return_cpsr = ctx.R14;
                Recomp.IndirectJump(ctx, jump_target);
                Recomp.TailJump(ctx, return_cpsr, return_target);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the ARM Thumb-state bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 255);
        }
        /// <summary>
        /// Recompiled from "FUN_0205A41C" (0205A41C-0205A427).
        /// </summary>
        public static void FUN_0205A41C(RecompContext ctx) {
            // Function entry
            Recomp.NoteEntry(33924124u);
            // Function exit target
            uint return_target = ctx.R14 & 0xFFFFFFFE;
            // Without a pending resume at the call's return address, this runs the prologue and
            // the call. With one, it goes straight to the epilogue, which restores R0 from R4 and
            // pops.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33924132u)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(33924096u, 2, true) + CPUTiming.FetchCycles(33924128u, 2, true);
                Recomp.NoteBlock(ctx, 33924124u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33924124u);
                }
                // Saves R4 and LR; R4 then holds the argument across FUN_0205A5CC so it can be
                // returned.
                uint tmp32 = ctx.R13;
                uint base_address = tmp32 - 8u;
                Memory.Write32(base_address, ctx.R4);
                Memory.Write32(base_address + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(base_address, 2, true);
                ctx.R13 = tmp32 - 8;
                {
                    uint source = ctx.R0;
                    uint operand = 0u;
                    uint dataOut = source + operand;
                    ctx.N = (int)dataOut < 0;
                    ctx.Z = dataOut == 0u;
                    ctx.C = dataOut < source;
                    ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                    ctx.R4 = dataOut;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33924556u, true);
                ctx.R14 = 33924133u;
                Recomp.PushActiveCall(33924132u);
                Funcs.FUN_0205A5CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924132u)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33924128u, 2, true);
            {
                // Returns the original argument in R0, whatever FUN_0205A5CC left there.
                uint source = ctx.R4;
                uint operand = 0u;
                uint dataOut = source + operand;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                ctx.C = dataOut < source;
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R0 = dataOut;
            }
            uint address = ctx.R13;
            ctx.R4 = Memory.Read32(address);
            uint jump_target = Memory.Read32(address + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            // This routine has no internal labels to re-enter, so any other target inside its
            // range throws JumpError. Targets outside it go through IndirectJump and then
            // TailJump.
            if ((jump_target & 0xFFFFFFFE) != return_target) {
                if ((jump_target & 0xFFFFFFFE) >= 33924126u && (jump_target & 0xFFFFFFFE) < 33924136u) {
                    throw Recomp.JumpError("FUN_0205A41C", 33924134u, jump_target);
                }
                uint return_cpsr = ctx.R14;
                Recomp.IndirectJump(ctx, jump_target);
                Recomp.TailJump(ctx, return_cpsr, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 255);
        }
        /// <summary>
        /// Recompiled from "FUN_0205A428" (0205A428-0205A45F).
        /// </summary>
        public static void FUN_0205A428(RecompContext ctx) {
            // Function entry
            Recomp.NoteEntry(33924136u);
            // Function exit target
            uint return_target = ctx.R14 & 0xFFFFFFFE;
            // Resume can enter after either call, skipping the work before it.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33924142u)) {
                    goto L_0205A42E;
                }
                if (Recomp.TakePendingResume(33924154u)) {
                    goto L_0205A43A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33924128u, 3, true);
            Recomp.NoteBlock(ctx, 33924136u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33924136u);
            }
            // Saves R3 and LR in an 8-byte frame; R3 is restored unchanged on exit.
            uint tmp32 = ctx.R13;
            uint base_address = tmp32 - 8u;
            Memory.Write32(base_address, ctx.R3);
            Memory.Write32(base_address + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(base_address, 2, true);
            ctx.R13 = tmp32 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33922556u, true);
            ctx.R14 = 33924143u;
            Recomp.PushActiveCall(33924142u);
            Funcs.FUN_02059DFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924142u)) return;
            L_0205A42E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33924128u, 6, true);
            // Sets the arguments for FUN_01FF979C: R0 = 0, R1 = FUN_02059DFC's result and R2 = 6
            // << 8 = 0x600 (1536).
            ctx.R2 = 6u;
            {
                uint source = ctx.R0;
                uint operand = 0u;
                uint dataOut = source + operand;
                // Only V is updated by this move, and adding 0 always leaves it false.
                ctx.V = (int)((source ^ dataOut) & (operand ^ dataOut)) < 0;
                ctx.R1 = dataOut;
            }
            ctx.R0 = 0u;
            {
                uint source = ctx.R2;
                uint dataOut = source << 8;
                ctx.N = (int)dataOut < 0;
                ctx.Z = dataOut == 0u;
                // C takes bit 24 of the source, the last bit shifted out by << 8; for 6 it is 0.
                ctx.C = (source & 0x1000000u) != 0u;
                ctx.R2 = dataOut;
            }
            Scheduler.Cycles += 2L;
            ctx.R14 = 33924155u;
            Recomp.PushActiveCall(33924154u);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924154u)) return;
            L_0205A43A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33924128u, 1, true);
            uint address = ctx.R13;
            ctx.R3 = Memory.Read32(address);
            uint jump_target = Memory.Read32(address + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 += 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            // Same exit check as FUN_0205A41C, with the range covering this routine's own
            // addresses.
            if ((jump_target & 0xFFFFFFFE) != return_target) {
                if ((jump_target & 0xFFFFFFFE) >= 33924138u && (jump_target & 0xFFFFFFFE) < 33924156u) {
                    throw Recomp.JumpError("FUN_0205A428", 33924154u, jump_target);
                }
                uint return_cpsr = ctx.R14;
                Recomp.IndirectJump(ctx, jump_target);
                Recomp.TailJump(ctx, return_cpsr, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 255);
        }
    }
}
