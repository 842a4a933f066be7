/*
 * Runs one Thumb routine against the ARM9 register context, adding the cost of every fetch, load,
 * store and branch to the scheduler's cycle count as it goes. From the caller's stack words it
 * takes two record pointers and a signed row index. It copies a 36-byte table of three 12-byte
 * rows into its frame and collects three halfword fields from each record. For each nonzero entry
 * of the chosen row it calls FUN_02025A68, and when the paired fields differ it also calls
 * FUN_0203C0D8 with that entry plus a 0/1 flag. It then calls FUN_0203C2F8 and returns 0 in R0
 * when that yields 2, otherwise 1. Every call is tracked as an active call, so an unwind can
 * either leave the routine or re-enter it at the label just after that call.
 */
using System;
using System.Numerics;
using System.Runtime;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are stack words of the caller: entry SP+8 (a signed byte row index), SP+12 (first
        /// record, kept in R5) and SP+16 (second record, kept in R4). The result goes back in R0.
        /// R3–R7 are restored from the frame before returning.
        /// </summary>
        public static void FUN_0204CF84(RecompContext ctx)
        {
            // Records entry into the routine before any resume dispatch or cycle accounting.
            LibRecomp.ARM9.Recomp.NoteEntry(0x204CF84);
            // This is the return address with bit 0 cleared. The exit code compares the popped PC
            // against it to tell a plain return from a jump anywhere else.
            uint thumbBit = ctx.R14 & unchecked(~1u);
            // PendingResume switch-case labels.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
            // Each constant is the decimal form of the address its label is named after, for
            // example 33869714 = 0x204CF92. A resume skips the prologue, so the frame and
            // registers must already hold the state they had when that point was left.
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869714)) goto L_0204CF92;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869736)) goto L_0204CFA8;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869742)) goto L_0204CFAE;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869750)) goto L_0204CFB6;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869786)) goto L_0204CFDA;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869792)) goto L_0204CFE0;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869800)) goto L_0204CFE8;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869806)) goto L_0204CFEE;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869822)) goto L_0204CFFE;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869850)) goto L_0204D01A;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869852)) goto L_0204D01C;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869872)) goto L_0204D030;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869890)) goto L_0204D042;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869904)) goto L_0204D050;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869908)) goto L_0204D054;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869914)) goto L_0204D05A;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869918)) goto L_0204D05E;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869934)) goto L_0204D06E;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869938)) goto L_0204D072;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869944)) goto L_0204D078;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869948)) goto L_0204D07C;
            if (LibRecomp.ARM9.Recomp.TakePendingResume(33869950)) goto L_0204D07E;
            }
            // Each block charges the fetch cost of its instructions up front and records itself.
            // When Cycles has reached NextEvent, pending events run before any work is done. Loop
            // heads repeat this on every pass.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CF80, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x204CF84);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x204CF84);
            // push {r3, r4, r5, r6, r7, lr}
            ctx.R13 -= 24;
            {
                // Saved order is R3 at the lowest address up to LR at SP+20. The pop at the end
                // reads the same offsets, so both sides must change together.
                uint __pv_0204CF84 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__pv_0204CF84 + 20, ctx.R14);
            }
            // The discount covers six sequential stores. After the next 88-byte drop the frame
            // holds: SP+0..+8 scratch words, SP+12 the second record's fields, SP+24 the first
            // record's fields, SP+36 a 16-byte buffer, SP+52 the copied table, SP+88 the saved
            // registers and SP+112 the caller's stack words. That is why SP+124 and SP+128 are
            // entry SP+12 and SP+16.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // sub sp, #0x58
            ctx.R13 -= 88;
            // ldr r5, [sp, #0x7c]
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 124);
            // ldr r4, [sp, #0x80]
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 128);
            // ldr r6, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D084);
            // R6 is the address of the source table. It is read through R6 as a post-incremented
            // pointer, never as data.
            ctx.R6 = 34484040;
            // add r3, sp, #0x34
            ctx.R3 = ctx.R13 + 52;
            // mov r2, #4
            ctx.R2 = 4;
        // Copy loop: each pass moves 8 bytes and R2 counts down from 4. That gives 32 bytes, and
        // the single word after the loop brings the total to 36, three rows of 12 bytes at SP+52.
        L_0204CF92:;
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CF80, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x204CF92);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x204CF92);
            // ldmia r6!, {r0, r1}
            uint _lea_0204CF92 = ctx.R6;
            // The pair of words is read before R6 advances, so a resume at this label re-reads the
            // same pair.
            ctx.R0 = NTRModern.ARM9.Memory.Read32(_lea_0204CF92);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(_lea_0204CF92 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_lea_0204CF92, 2, false);
            ctx.R6 += 8;
            // stmia r3!, {r0, r1}
            uint _lea_0204CF94 = ctx.R3;
            NTRModern.ARM9.Memory.Write32(_lea_0204CF94, ctx.R0);
            NTRModern.ARM9.Memory.Write32(_lea_0204CF94 + 4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_lea_0204CF94, 2, true);
            ctx.R3 += 8;
            // sub r2, #1
            uint _r2_0204CF96 = ctx.R2 - 1u;
            // Only Z is kept here, because the bne that follows tests nothing else.
            ctx.Z = _r2_0204CF96 == 0;
            ctx.R2 = _r2_0204CF96;
            // bne 0x204cf92
            if (!ctx.Z)
            {
                // A taken back-edge charges the jump; the fall-through instead pays the fetch cost
                // added after the loop.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204CF92, true);
                goto L_0204CF92;
            }
            // After the loop, R6 and R3 already point past the 32 copied bytes, so the next load
            // and store move the ninth word.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CF80, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFA0, 4, true);
            // ldr r0, [r6]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            // add r6, sp, #0x24
            ctx.R6 = ctx.R13 + 36;
            // str r0, [r3]
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            // ldrh r1, [r5]
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5);
            // add r0, r6, #0
            uint _a_0204CFA2 = ctx.R6;
            // Adding zero leaves R0 equal to R6, the buffer at SP+36, so C and V always end false.
            // That buffer and the first halfword of the first record (R1) are the arguments to
            // FUN_0203C8C0.
            uint _b_0204CFA2 = 0u;
            uint _r_0204CFA2 = _a_0204CFA2 + _b_0204CFA2;
            ctx.N = (int)_r_0204CFA2 < 0;
            ctx.Z = _r_0204CFA2 == 0;
            ctx.C = _r_0204CFA2 < _a_0204CFA2;
            ctx.V = (((_a_0204CFA2 ^ _r_0204CFA2) & (_b_0204CFA2 ^ _r_0204CFA2)) & 0x80000000u) != 0;
            ctx.R0 = _r_0204CFA2;
            // bl 0x203c8c0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C8C0, true);
            // The return address has bit 0 set to mark Thumb state. PushActiveCall registers
            // 33869736 (0x204CFA8) as the point to come back to. If an unwind is under way and
            // TryResumeAt does not claim that address, the routine returns at once and leaves its
            // frame as it is.
            ctx.R14 = 0x204CFA9;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869736);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869736)) return;
        // Resume target just after the call. The same pattern guards every later call in this
        // routine.
        L_0204CFA8:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFA0, 3, true);
            // add r0, r6, #0
            uint _a_0204CFA8 = ctx.R6;
            // The same SP+36 buffer is passed again, this time to FUN_020750A0.
            uint _b_0204CFA8 = 0u;
            uint _r_0204CFA8 = _a_0204CFA8 + _b_0204CFA8;
            ctx.N = (int)_r_0204CFA8 < 0;
            ctx.Z = _r_0204CFA8 == 0;
            ctx.C = _r_0204CFA8 < _a_0204CFA8;
            ctx.V = (((_a_0204CFA8 ^ _r_0204CFA8) & (_b_0204CFA8 ^ _r_0204CFA8)) & 0x80000000u) != 0;
            ctx.R0 = _r_0204CFA8;
            // bl 0x20750a0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20750A0, true);
            ctx.R14 = 0x204CFAF;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869742);
            RecompiledFuncs.ARM9.Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869742)) return;
        L_0204CFAE:;
            // add r1, r0, #0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFA0, 4, true);
            // Moves FUN_020750A0's result into R1. Only C and V are computed because the mov that
            // follows writes N and Z.
            uint _a_0204CFAE = ctx.R0;
            uint _b_0204CFAE = 0u;
            uint _r_0204CFAE = _a_0204CFAE + _b_0204CFAE;
            ctx.C = _r_0204CFAE < _a_0204CFAE;
            ctx.V = (((_a_0204CFAE ^ _r_0204CFAE) & (_b_0204CFAE ^ _r_0204CFAE)) & 0x80000000u) != 0;
            ctx.R1 = _r_0204CFAE;
            // mov r0, #0xd
            ctx.N = false;
            // Calls FUN_02025A28 with R0 = 13 and R1 = that result.
            ctx.Z = false;
            ctx.R0 = 13;
            // bl 0x2025a28
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2025A28, true);
            ctx.R14 = 0x204CFB7;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869750);
            RecompiledFuncs.ARM9.Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869750)) return;
        L_0204CFB6:;
            // ldrh r0, [r5, #0xc]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFA0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFC0, 12, true);
            // Three fields of each record are stored in matching order. From the first record,
            // +12, +10 and +14 go to SP+24, +28 and +32. From the second record, the same offsets
            // go to SP+12, +16 and +20. Index i then reads paired fields at SP+24+4i and SP+12+4i.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 12);
            // ldrh r1, [r5, #0x12]
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 18);
            // mov r7, #1
            ctx.R7 = 1u;
            // str r0, [sp, #0x18]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
            // ldrh r0, [r5, #0xa]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 10);
            // str r0, [sp, #0x1c]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
            // ldrh r0, [r5, #0xe]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 14);
            // str r0, [sp, #0x20]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
            // ldrh r0, [r4, #0xc]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 12);
            // str r0, [sp, #0xc]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            // ldrh r0, [r4, #0xa]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 10);
            // str r0, [sp, #0x10]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            // ldrh r0, [r4, #0xe]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 14);
            // str r0, [sp, #0x14]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            // ldrh r0, [r4, #0x12]
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + 18);
            // cmp r0, r1
            uint _x_0204CFD4 = ctx.R0;
            // Signed compare of the second record's +18 halfword (R0) with the first record's
            // (R1). Only N and V are needed for bge. R7 keeps 1 when the second is not lower; for
            // example 5 against 7 gives N=1, V=0, so R7 becomes 0.
            uint _y_0204CFD4 = ctx.R1;
            uint _r_0204CFD4 = _x_0204CFD4 - _y_0204CFD4;
            ctx.N = (int)_r_0204CFD4 < 0;
            ctx.V = (((_x_0204CFD4 ^ _y_0204CFD4) & (_x_0204CFD4 ^ _r_0204CFD4)) & 0x80000000u) != 0;
            // bge 0x204cfda
            if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204CFDA, true);
            else
            {
                // Fall-through cost for the path that clears R7.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFC0, 1, true);
                // mov r7, #0
                ctx.R7 = 0u;
            }
        // The two paths join here. The label is also a resume target and a case in the exit
        // switch.
        L_0204CFDA:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFC0, 3, true);
            // sub r0, r0, r1
            uint _x0_0204CFDA = ctx.R0;
            // The difference of the +18 fields goes to FUN_0200DFB8 as a 32-bit value, so 5 − 7 is
            // passed as 0xFFFFFFFE.
            uint _y1_0204CFDA = ctx.R1;
            uint _r0_0204CFDA = _x0_0204CFDA - _y1_0204CFDA;
            ctx.N = (int)_r0_0204CFDA < 0;
            ctx.Z = _r0_0204CFDA == 0;
            ctx.C = _x0_0204CFDA >= _y1_0204CFDA;
            ctx.V = (((_x0_0204CFDA ^ _y1_0204CFDA) & (_x0_0204CFDA ^ _r0_0204CFDA)) & 0x80000000u) != 0;
            ctx.R0 = _r0_0204CFDA;
            // bl 0x200dfb8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200DFB8, true);
            ctx.R14 = 0x204CFE1;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869792);
            RecompiledFuncs.ARM9.Funcs.FUN_0200DFB8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869792)) return;
        L_0204CFE0:;
            // add r1, r0, #0
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFE0, 4, true);
            // The result becomes R1 for FUN_0203D064, which is called with R0 = 3.
            uint _a_0204CFE0 = ctx.R0;
            uint _b_0204CFE0 = 0u;
            uint _r_0204CFE0 = _a_0204CFE0 + _b_0204CFE0;
            ctx.C = _r_0204CFE0 < _a_0204CFE0;
            ctx.V = (((_a_0204CFE0 ^ _r_0204CFE0) & (_b_0204CFE0 ^ _r_0204CFE0)) & 0x80000000u) != 0;
            ctx.R1 = _r_0204CFE0;
            // mov r0, #3
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 3;
            // bl 0x203d064
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203D064, true);
            ctx.R14 = 0x204CFE9;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869800);
            RecompiledFuncs.ARM9.Funcs.FUN_0203D064(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869800)) return;
        L_0204CFE8:;
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFE0, 3, true);
            // Charges the literal-pool read and passes the constant to FUN_0203C0D8 unchanged.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D088);
            ctx.R0 = 2634166582;
            // bl 0x203c0d8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C0D8, true);
            ctx.R14 = 0x204CFEF;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869806);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869806)) return;
        L_0204CFEE:;
            // add r2, sp, #0x70
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFE0, 8, true);
            // SP+112 plus 8 is the caller's word at entry SP+8. Only its low byte is read,
            // sign-extended.
            ctx.R2 = ctx.R13 + 112;
            // mov r1, #8
            ctx.R1 = 8;
            // ldrsb r2, [r2, r1]
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
            // mov r1, #0xc
            ctx.R1 = 12;
            // add r0, sp, #0x34
            ctx.R0 = ctx.R13 + 52;
            // mul r1, r2
            uint _r1_0204CFF8_mul = ctx.R2 * ctx.R1;
            // Row offset = index × 12, and R6 then points at that row of the table at SP+52. Index
            // 2 gives 24, so R6 = SP+76, the third row; indices 0 to 2 select the three rows.
            ctx.R1 = _r1_0204CFF8_mul;
            // mov r4, #0
            ctx.R4 = 0u;
            // add r6, r0, r1
            ctx.R6 = ctx.R0 + ctx.R1;
        // Loop head for R4 = 0, 1, 2, with an event check on every pass. R5 becomes the byte
        // offset 4×R4 into the row and into both field arrays.
        L_0204CFFE:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204CFE0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D000, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x204CFFE);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x204CFFE);
            // lsl r5, r4, #2
            ctx.R5 = ctx.R4 << 2;
            // ldr r0, [r6, r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + ctx.R5);
            // cmp r0, #0
            uint _r0_0204D002 = ctx.R0;
            // A zero row entry skips both FUN_02025A68 and FUN_0203C0D8 for this index.
            ctx.Z = _r0_0204D002 == 0;
            // beq 0x204d042
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D042, true);
                goto L_0204D042;
            }
            // The first record's field is saved to SP+4 and the second record's field is loaded
            // into R1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D000, 8, true);
            // add r0, sp, #0x18
            ctx.R0 = ctx.R13 + 24;
            // ldr r0, [r0, r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R5);
            // str r0, [sp, #4]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            // add r0, sp, #0xc
            ctx.R0 = ctx.R13 + 12;
            // ldr r1, [r0, r5]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R5);
            // ldr r0, [sp, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            // cmp r1, r0
            uint _x1_0204D012 = ctx.R1;
            // Signed compare of second field against first. bge (second not lower) leads to R0 =
            // 0, otherwise R0 = 1. For example, 3 against 8 gives R0 = 1.
            uint _y0_0204D012 = ctx.R0;
            uint _r1_0204D012 = _x1_0204D012 - _y0_0204D012;
            ctx.N = (int)_r1_0204D012 < 0;
            ctx.V = (((_x1_0204D012 ^ _y0_0204D012) & (_x1_0204D012 ^ _r1_0204D012)) & 0x80000000u) != 0;
            // bge 0x204d01a
            if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D01A, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D000, 2, true);
                // mov r0, #1
                ctx.R0 = 1;
                // The taken branch skips the mov #0 at L_0204D01A.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D01C, true);
                goto L_0204D01C;
            }
        // Path where the second record's field is not lower, giving flag 0.
        L_0204D01A:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D000, 1, true);
            // mov r0, #0
            ctx.R0 = 0u;
        // Both flag paths join here, with R0 holding 0 or 1.
        L_0204D01C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D000, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D020, 8, true);
            // lsl r0, r0, #0x18
            ctx.R0 <<= 24;
            // lsr r0, r0, #0x18
            uint _r0_0204D01E = ctx.R0 >> 24;
            // lsl/lsr by 24 keep only the low byte, so 0 or 1 passes through unchanged. Bit 23 of
            // the shifted value is always 0, so C ends false.
            ctx.C = (ctx.R0 & 0x800000u) != 0;
            ctx.R0 = _r0_0204D01E;
            // str r0, [sp, #8]
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            // add r0, sp, #0xc
            ctx.R0 = ctx.R13 + 12;
            // ldr r0, [r0, r5]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R5);
            // str r0, [sp]
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            // ldr r1, [sp]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // mov r0, #2
            ctx.N = false;
            // The flag is kept at SP+8 and the second record's field at SP+0. FUN_02025A68 is
            // called with R0 = 2 and R1 = that field.
            ctx.Z = false;
            ctx.R0 = 2;
            // bl 0x2025a68
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2025A68, true);
            ctx.R14 = 0x204D031;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869872);
            RecompiledFuncs.ARM9.Funcs.FUN_02025A68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869872)) return;
        L_0204D030:;
            // ldr r1, [sp]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D020, 4, true);
            // Both fields are read back from the frame rather than kept in registers across the
            // call.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // ldr r0, [sp, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
            // cmp r1, r0
            uint _r0_0204D034 = ctx.R1 - ctx.R0;
            // Equal fields skip the FUN_0203C0D8 call for this index.
            ctx.Z = _r0_0204D034 == 0;
            // beq 0x204d042
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D042, true);
                goto L_0204D042;
            }
            // ldr r1, [r6, r5]
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D020, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 1, true);
            // The argument is the row entry plus the flag. An entry of 0x100 with the second field
            // lower passes 0x101.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + ctx.R5);
            // ldr r0, [sp, #8]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
            // add r0, r0, r1
            uint _x0_0204D03A = ctx.R0;
            uint _y1_0204D03A = ctx.R1;
            uint _r0_0204D03A = _x0_0204D03A + _y1_0204D03A;
            ctx.N = (int)_r0_0204D03A < 0;
            ctx.Z = _r0_0204D03A == 0;
            ctx.C = _r0_0204D03A < _x0_0204D03A;
            ctx.V = (((_x0_0204D03A ^ _r0_0204D03A) & (_y1_0204D03A ^ _r0_0204D03A)) & 0x80000000u) != 0;
            ctx.R0 = _r0_0204D03A;
            // bl 0x203c0d8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C0D8, true);
            ctx.R14 = 0x204D043;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869890);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869890)) return;
        // Loop tail: R4 advances and the signed blt repeats while R4 < 3, so exactly three indices
        // are visited.
        L_0204D042:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 3, true);
            // add r4, #1
            ctx.R4 += 1;
            // cmp r4, #3
            uint _x4_0204D044 = ctx.R4;
            uint _y3_0204D044 = 3u;
            uint _r4_0204D044 = _x4_0204D044 - _y3_0204D044;
            ctx.N = (int)_r4_0204D044 < 0;
            ctx.V = (((_x4_0204D044 ^ _y3_0204D044) & (_x4_0204D044 ^ _r4_0204D044)) & 0x80000000u) != 0;
            // blt 0x204cffe
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204CFFE, true);
                goto L_0204CFFE;
            }
            // The loop has finished, with R4 = 3.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 3, true);
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D08C);
            // This constant is kept when R7 is 1. When R7 is 0, set earlier because the second
            // record's +18 field was lower, the other literal replaces it.
            ctx.R0 = 408855720;
            // cmp r7, #0
            uint _r7_0204D04A = ctx.R7;
            uint _y0_0204D04A = 0u;
            uint _r_0204D04A_sub = _r7_0204D04A - _y0_0204D04A;
            ctx.N = (int)_r_0204D04A_sub < 0;
            ctx.Z = _r_0204D04A_sub == 0;
            ctx.C = _r7_0204D04A >= _y0_0204D04A;
            ctx.V = (((_r7_0204D04A ^ _y0_0204D04A) & (_r7_0204D04A ^ _r_0204D04A_sub)) & 0x80000000u) != 0;
            // bne 0x204d050
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D050, true);
            else
            {
                // ldr r0, =literal
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 1, true);
                // Path taken only when R7 is 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D090);
                ctx.R0 = 1868141630;
            }
        // Both choices join here, and the selected constant goes to FUN_0203C0D8.
        L_0204D050:;
            // bl 0x203c0d8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C0D8, true);
            ctx.R14 = 0x204D055;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869908);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869908)) return;
        L_0204D054:;
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D094);
            // The constant is passed to FUN_0203C160.
            ctx.R0 = 67854476;
            // bl 0x203c160
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C160, true);
            ctx.R14 = 0x204D05B;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869914);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C160(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869914)) return;
        L_0204D05A:;
            // bl 0x203c2f8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 2, true);
            // R0 after FUN_0203C2F8 decides the return value below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C2F8, true);
            ctx.R14 = 0x204D05F;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869918);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C2F8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869918)) return;
        L_0204D05E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D040, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 1, true);
            // cmp r0, #2
            uint _r0_0204D05E = ctx.R0;
            // A result of 2 leads to the path that returns 0. Any other value branches to
            // L_0204D072, which returns 1.
            uint _y2_0204D05E = 2u;
            uint _r0_0204D05E_sub = _r0_0204D05E - _y2_0204D05E;
            ctx.N = (int)_r0_0204D05E_sub < 0;
            ctx.Z = _r0_0204D05E_sub == 0;
            ctx.C = _r0_0204D05E >= _y2_0204D05E;
            ctx.V = (((_r0_0204D05E ^ _y2_0204D05E) & (_r0_0204D05E ^ _r0_0204D05E_sub)) & 0x80000000u) != 0;
            // bne 0x204d072
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D072, true);
                goto L_0204D072;
            }
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D098);
            // A halfword 1 is stored at offset 2 from this constant address before another
            // FUN_0203C0D8 call.
            ctx.R0 = 34590188;
            // mov r1, #1
            ctx.N = false;
            ctx.Z = false;
            ctx.R1 = 1u;
            // strh r1, [r0, #2]
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D09C);
            ctx.R0 = 3820178827;
            // bl 0x203c0d8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C0D8, true);
            ctx.R14 = 0x204D06F;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869934);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869934)) return;
        L_0204D06E:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 2, true);
            // mov r0, #0
            ctx.N = false;
            // Return value 0. N and Z match a flag-setting mov of zero.
            ctx.Z = true;
            ctx.R0 = 0u;
            // b 0x204d07e
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204D07E, true);
            goto L_0204D07E;
        // Path for any FUN_0203C2F8 result other than 2.
        L_0204D072:;
            // ldr r0, =literal
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x204D0A0);
            ctx.R0 = 1930186778;
            // bl 0x203c0d8
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x203C0D8, true);
            ctx.R14 = 0x204D079;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869944);
            RecompiledFuncs.ARM9.Funcs.FUN_0203C0D8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869944)) return;
        L_0204D078:;
            // bl 0x204578c
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 2, true);
            // FUN_0204578C runs only on this path, after FUN_0203C0D8.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x204578C, true);
            ctx.R14 = 0x204D07D;
            LibRecomp.ARM9.Recomp.PushActiveCall(33869948);
            RecompiledFuncs.ARM9.Funcs.FUN_0204578C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33869948)) return;
        L_0204D07C:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 1, true);
            // mov r0, #1
            ctx.N = false;
            // Return value 1.
            ctx.Z = false;
            ctx.R0 = 1u;
        L_0204D07E:;
            // Both return paths share this epilogue.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D060, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x204D080, 1, true);
            // add sp, #0x58
            ctx.R13 += 88;
            // pop {r3, r4, r5, r6, r7, pc}
            uint _popped_pc;
            {
                // Registers are read back in push order, and the PC comes from the slot where LR
                // was saved at entry.
                uint __pv_0204D080 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__pv_0204D080);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__pv_0204D080 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__pv_0204D080 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__pv_0204D080 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__pv_0204D080 + 16);
            _popped_pc = NTRModern.ARM9.Memory.Read32(__pv_0204D080 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__pv_0204D080, 6, false);
            ctx.R13 = __pv_0204D080 + 24;
            }
            // The jump cost uses bit 0 of the popped value to pick Thumb or ARM timing.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_popped_pc, (_popped_pc & 1u) != 0u);
            // A popped address equal to thumbBit is a plain return and skips the dispatch.
            if ((_popped_pc & ~1u) != thumbBit)
            {
                // Addresses of labels inside this routine continue here directly.
                switch (_popped_pc & ~1u)
                {
                    case 33869714: goto L_0204CF92;
                    case 33869786: goto L_0204CFDA;
                    case 33869822: goto L_0204CFFE;
                    case 33869850: goto L_0204D01A;
                    case 33869852: goto L_0204D01C;
                    case 33869890: goto L_0204D042;
                    case 33869904: goto L_0204D050;
                    case 33869938: goto L_0204D072;
                    case 33869950: goto L_0204D07E;
                }
                // Unsigned subtraction makes addresses below 33869702 wrap and fail the test. Any
                // other address in the 286-byte range starting there throws. For example,
                // 0x204D000 gives 122 < 286 and is not a listed case.
                if ((_popped_pc & ~1u) - 33869702u < 286u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204CF84", 0x204D080, _popped_pc);
                // R14 is read before IndirectJump runs, and that value is what TailJump receives.
                uint _lr_0204D080 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _popped_pc);
                // Control leaves through the shared jump helpers rather than falling out of the
                // method normally.
                LibRecomp.ARM9.Recomp.TailJump(ctx, _lr_0204D080, thumbBit);
            }
            // CPSR bit 5 takes bit 0 of the return address; all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_popped_pc & 1u) << 5), 0xff);
        }
    }
}
