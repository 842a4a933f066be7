/*
 * Runs the ARM9 Thumb routine at 0x020BDF84 against the shared register context ctx, with R0
 * pointing at a record and R1 holding an offset. It copies three words from the block that
 * [record+0x2C] points to into a stack buffer and adds R1 to the second word. It then calls
 * FUN_02032710 to fill a local structure at sp+4. It keeps calling FUN_02032774 on that structure
 * while bit 0 of its halfword at +0x1E and bit 20 of the word at [+0x20]+16 are both set. It
 * returns in R0 the structure's word at +0x20 when bit 0 is clear, otherwise 0, and resume labels
 * checked on entry let an unwind re-enter it after either call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Function: 0x020BDF84
        public static void FUN_020BDF84(RecompContext ctx) {
            // Reports entry at this routine's address, 0x020BDF84 written in decimal.
            Recomp.NoteEntry(34332548u);
            // __ret is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address against it to choose a plain return.
            uint __ret = ctx.R14 & ~1u;

            // When a resume is pending, control jumps straight to the label whose address matches
            // and skips the prologue. For example, a pending resume at 34332596 continues at L0,
            // just after the FUN_02032710 call, relying on ctx already holding the frame built
            // before the unwind.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34332596)) goto L0;
                if (Recomp.TakePendingResume(34332604)) goto L1;
                if (Recomp.TakePendingResume(34332610)) goto L2;
                if (Recomp.TakePendingResume(34332624)) goto L3;
                if (Recomp.TakePendingResume(34332626)) goto L4;
                if (Recomp.TakePendingResume(34332640)) goto L5;
                if (Recomp.TakePendingResume(34332648)) goto L6;
                if (Recomp.TakePendingResume(34332650)) goto L7;
            }

            // Charges the fetch cost of the first block, then polls scheduled events once the
            // running cycle count reaches NextEvent.
            Cycles += 1 + CPUTiming.FetchCycles(34332544u, 14, true) + CPUTiming.FetchCycles(34332576u, 10, true);
            Recomp.NoteBlock(ctx, 34332548u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34332548u);
            uint ___digital_list_prepare_continue = ctx.R13;
            // R4–R7 and LR are pushed into the 20 bytes below SP, lowest register at the lowest
            // address, in the layout the pop at the end reads back.
            uint fun_20bdf84__1176__16__saved_regs = ___digital_list_prepare_continue - 20;
            Memory.Write32(fun_20bdf84__1176__16__saved_regs, ctx.R4);
            Memory.Write32(fun_20bdf84__1176__16__saved_regs + 4, ctx.R5);
            Memory.Write32(fun_20bdf84__1176__16__saved_regs + 8, ctx.R6);
            Memory.Write32(fun_20bdf84__1176__16__saved_regs + 12, ctx.R7);
            Memory.Write32(fun_20bdf84__1176__16__saved_regs + 16, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(fun_20bdf84__1176__16__saved_regs, 5, true);
            ctx.R13 = ___digital_list_prepare_continue - 20;
            // sp = sp + 0xfffffFCC
            ctx.R13 = ctx.R13 + 0xFFFFFFCC;
            // R4 keeps the record pointer from R0, because R0 and R1 are reused for the copy
            // below.
            ctx.R4 = ctx.R0;
            ctx.R6 = Loads.Word(ctx.R4 + 0x2C);
            ctx.R3 = ctx.R1;
            // Copies the first two words of the block that [record+0x2C] points to into sp+40 and
            // sp+44; R6 then advances to the block's third word.
            uint fun_20bdf84__1157__RAM_00bdfee8 = ctx.R6;
            uint fun_20bdf84__1157__RAM_00bdfee8_saved_regs = fun_20bdf84__1157__RAM_00bdfee8;
            ctx.R0 = Memory.Read32(fun_20bdf84__1157__RAM_00bdfee8_saved_regs);
            ctx.R1 = Memory.Read32(fun_20bdf84__1157__RAM_00bdfee8_saved_regs + 4);
            Cycles -= CPUTiming.SequentialSaving(fun_20bdf84__1157__RAM_00bdfee8_saved_regs, 2, false);
            ctx.R6 = fun_20bdf84__1157__RAM_00bdfee8 + 8;
            // R2 = sp+40 is the buffer handed to FUN_02032710 as its third argument.
            ctx.R5 = ctx.R13 + 40;
            ctx.R2 = ctx.R5;
            uint fun_20bdf84__1155__40_saved_regs = ctx.R5;
            Memory.Write32(fun_20bdf84__1155__40_saved_regs, ctx.R0);
            Memory.Write32(fun_20bdf84__1155__40_saved_regs + 4, ctx.R1);
            Cycles -= CPUTiming.SequentialSaving(fun_20bdf84__1155__40_saved_regs, 2, true);
            // The third word is stored at sp+48, completing a 12-byte copy.
            ctx.R5 = ctx.R5 + 8;
            ctx.R0 = Loads.Word(ctx.R6);
            // R7 = sp+4 is the local structure filled by FUN_02032710 and later passed to
            // FUN_02032774 on every pass through the loop.
            ctx.R7 = ctx.R13 + 4;
            Memory.Write32(ctx.R5, ctx.R0);
            // Adds the caller's R1, kept in R3, to the second copied word; for example 0x100 plus
            // an R1 of 8 gives 0x108.
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = ctx.R0 + ctx.R3;
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            // 2 << 10 = 2048 is stored at [sp], the slot for a fifth argument under the ARM
            // calling convention.
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 10;
            Memory.Write32(ctx.R13, ctx.R0);
            // r1 = [r4 + 0x10]
            ctx.R1 = Loads.Word(ctx.R4 + 0x10);
            Cycles += CPUTiming.ReadWordCycles(34332656u);
            // R3 = 4101 is passed unchanged as the fourth argument.
            ctx.R3 = 4101;
            // r0 = r7 + 0
            ctx.R0 = ctx.R7;
            // r1 = r1 + 0xa4
            uint fun_20bdf84__1161__164 = ctx.R1;
            uint fun_20bdf84__1161__164_op2 = 164;
            // The second argument is the word at record+0x10 plus 164.
            uint fun_20bdf84__1161__164_result = fun_20bdf84__1161__164 + fun_20bdf84__1161__164_op2;
            ctx.N = (int)fun_20bdf84__1161__164_result < 0;
            ctx.Z = fun_20bdf84__1161__164_result == 0;
            ctx.C = fun_20bdf84__1161__164_result < fun_20bdf84__1161__164;
            ctx.V = (int)((fun_20bdf84__1161__164 ^ fun_20bdf84__1161__164_result) & (fun_20bdf84__1161__164_op2 ^ fun_20bdf84__1161__164_result)) < 0;
            ctx.R1 = fun_20bdf84__1161__164_result;
            // bl FUN_02032710 @ 0x020bdfb0
            Cycles += CPUTiming.JumpCycles(33761040u, false);
            // LR gets the resume address 34332596 with bit 0 set, so the callee returns in Thumb
            // state; the same address is pushed as the active call and marks L0 as the place to
            // resume after an unwind.
            ctx.R14 = 34332597;
            Recomp.PushActiveCall(34332596);
            Funcs.FUN_02032710(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns at once unless this call site is the resume
            // target, so the unwind keeps moving up the stack; otherwise execution falls into L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332596)) return;
            L0: ;
            Cycles += CPUTiming.FetchCycles(34332576u, 4, true);
            // r6 = 0
            ctx.R6 = 0;
            // r5 = 1
            ctx.R5 = 1;
            // r4 = sp + 4
            ctx.R4 = ctx.R13 + 4;
            // b 0x020bdfc2
            Cycles += CPUTiming.JumpCycles(34332610u, true);
            // R6 = 0 and R5 = 1 are the two values the bit-0 test selects between for R0, and R4 =
            // sp+4 makes the halfword read at R4+0x1E land inside the local structure.
            goto L2;
            // L1 is the loop body, reached from the bit-20 test below, and re-runs FUN_02032774 on
            // the structure at sp+4.
            L1: ;
            Cycles += CPUTiming.FetchCycles(34332576u, 2, true) + CPUTiming.FetchCycles(34332608u, 1, true);
            Recomp.NoteBlock(ctx, 34332604u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34332604u);
            // r0 = r7
            ctx.R0 = ctx.R7;
            uint fun_20bdf84__1243__0 = ctx.R0;
            uint fun_20bdf84__1243__0_op2 = 0;
            uint fun_20bdf84__1243__0_result = fun_20bdf84__1243__0 + fun_20bdf84__1243__0_op2;
            ctx.N = (int)fun_20bdf84__1243__0_result < 0;
            ctx.Z = fun_20bdf84__1243__0_result == 0;
            ctx.C = fun_20bdf84__1243__0_result < fun_20bdf84__1243__0;
            ctx.V = (int)((fun_20bdf84__1243__0 ^ fun_20bdf84__1243__0_result) & (fun_20bdf84__1243__0_op2 ^ fun_20bdf84__1243__0_result)) < 0;
            ctx.R0 = fun_20bdf84__1243__0_result;
            // bl FUN_02032774 @ 0x020bdfbe
            Cycles += CPUTiming.JumpCycles(33761140u, false);
            // Resume point 34332610, which is L2, with the Thumb bit set so the callee returns in
            // Thumb state.
            ctx.R14 = 34332611;
            Recomp.PushActiveCall(34332610);
            Funcs.FUN_02032774(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34332610)) return;
            L2: ;
            Cycles += CPUTiming.FetchCycles(34332608u, 5, true);
            // r0 = [r4 + 0x1e]
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x1E);
            // Shifting left 31 and then right 31 keeps only bit 0 of the halfword at sp+34.
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            uint fun_20bdf84__1183__1 = ctx.R0;
            uint fun_20bdf84__1183__1_op2 = 1;
            uint fun_20bdf84__1183__1_result = fun_20bdf84__1183__1 - fun_20bdf84__1183__1_op2;
            // Subtracting 1 sets Z exactly when that bit is 1.
            ctx.Z = fun_20bdf84__1183__1_result == 0;
            // bne 0x020bdfd0
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34332624u, true);
            } else {
                // Bit 0 set: R0 becomes R5, which is 1.
                Cycles += CPUTiming.FetchCycles(34332608u, 2, true);
                // r0 = r5
                ctx.R0 = ctx.R5;
                // b 0x020bdfd2
                Cycles += CPUTiming.JumpCycles(34332626u, true);
                goto L4;
            }
            L3: ;
            // Bit 0 clear: R0 becomes R6, which is 0, so the loop ends and the routine returns the
            // structure's word at +0x20.
            Cycles += CPUTiming.FetchCycles(34332608u, 1, true);
            // r0 = r6
            ctx.R0 = ctx.R6;
            L4: ;
            Cycles += CPUTiming.FetchCycles(34332608u, 2, true);
            uint fun_20bdf84__1142__0 = ctx.R0;
            // Z is set when R0 is 0, which sends control to L5 without the bit-20 check.
            ctx.Z = fun_20bdf84__1142__0 == 0;
            // beq 0x020bdfe0
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34332640u, true);
            } else {
                // With bit 0 set, the loop continues only while bit 20 of the word at
                // [record+0x20]+16 is set.
                Cycles += CPUTiming.FetchCycles(34332608u, 5, true);
                // r1 = [sp + 0x24]
                ctx.R1 = Loads.Word(ctx.R13 + 36);
                // r1 = [r1 + 0x10]
                ctx.R1 = Loads.Word(ctx.R1 + 16);
                // r1 = r1 << 0x0b
                ctx.R1 = ctx.R1 << 11;
                // r1 = r1 >> 0x1f
                ctx.R1 = ctx.R1 >> 31;
                // Shifting left 11 then right 31 isolates bit 20, since 31 − 11 = 20; a set bit
                // sends control back to L1, and a clear bit falls through with R0 still 1.
                ctx.Z = ctx.R1 == 0;
                // bne 0x020bdfbc
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(34332604u, true);
                    goto L1;
                }
            }
            L5: ;
            Cycles += CPUTiming.FetchCycles(34332640u, 2, true);
            // Compares R0 with 0: R0 is 0 when bit 0 was clear, and 1 when bit 0 was set but bit
            // 20 was clear.
            uint fun_20bdf84__1195__0 = ctx.R0;
            uint fun_20bdf84__1195__0_op2 = 0;
            uint fun_20bdf84__1195__0_result = fun_20bdf84__1195__0 - fun_20bdf84__1195__0_op2;
            ctx.N = (int)fun_20bdf84__1195__0_result < 0;
            ctx.Z = fun_20bdf84__1195__0_result == 0;
            ctx.C = fun_20bdf84__1195__0 >= fun_20bdf84__1195__0_op2;
            ctx.V = (int)((fun_20bdf84__1195__0 ^ fun_20bdf84__1195__0_op2) & (fun_20bdf84__1195__0 ^ fun_20bdf84__1195__0_result)) < 0;
            // bne 0x020bdfe8
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(34332648u, true);
                goto L6;
            }
            // Bit 0 clear: the result is the word at sp+36, which is offset 0x20 of the structure
            // at sp+4.
            Cycles += CPUTiming.FetchCycles(34332640u, 2, true);
            // r0 = [sp + 0x24]
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            // b 0x020bdfea
            Cycles += CPUTiming.JumpCycles(34332650u, true);
            goto L7;
            L6: ;
            Cycles += CPUTiming.FetchCycles(34332640u, 1, true);
            // r0 = 0
            uint ___self_list_remove_node__r0 = 0;
            // Bit 0 set and bit 20 clear: the result is 0.
            ctx.N = (int)___self_list_remove_node__r0 < 0;
            ctx.Z = ___self_list_remove_node__r0 == 0;
            ctx.R0 = ___self_list_remove_node__r0;
            L7: ;
            // pop {r4, r5, r6, r7, pc}
            Cycles += 1 + CPUTiming.FetchCycles(34332640u, 2, true);
            // Adding 52 releases the locals reserved by the 0xFFFFFFCC (−52) adjustment in the
            // prologue, so SP again points at the saved R4.
            ctx.R13 = ctx.R13 + 52;
            // r4 = [sp]
            uint fun_20bdf84__1231__restore_saved_regs = ctx.R13;
            uint fun_20bdf84__1231__restore_saved_regs_addr = fun_20bdf84__1231__restore_saved_regs;
            ctx.R4 = Memory.Read32(fun_20bdf84__1231__restore_saved_regs_addr);
            ctx.R5 = Memory.Read32(fun_20bdf84__1231__restore_saved_regs_addr + 4);
            ctx.R6 = Memory.Read32(fun_20bdf84__1231__restore_saved_regs_addr + 8);
            ctx.R7 = Memory.Read32(fun_20bdf84__1231__restore_saved_regs_addr + 12);
            // The fifth saved word is the pushed LR, which serves as the return address.
            uint fun_20bdf84__1231__restore_saved_regs_return = Memory.Read32(fun_20bdf84__1231__restore_saved_regs_addr + 16);
            Cycles -= CPUTiming.SequentialSaving(fun_20bdf84__1231__restore_saved_regs_addr, 5, false);
            ctx.R13 = fun_20bdf84__1231__restore_saved_regs + 20;
            Cycles += CPUTiming.JumpCycles(fun_20bdf84__1231__restore_saved_regs_return, (fun_20bdf84__1231__restore_saved_regs_return & 1) != 0);
            // In the normal case the popped address equals the caller's LR, and the routine
            // returns directly through L8.
            if ((fun_20bdf84__1231__restore_saved_regs_return & ~1u) == __ret) {
                goto L8;
            }
            // A return address inside this routine continues at the matching label instead of
            // leaving.
            switch (fun_20bdf84__1231__restore_saved_regs_return & ~1u) {
                case 34332604: goto L1;
                case 34332610: goto L2;
                case 34332624: goto L3;
                case 34332626: goto L4;
                case 34332640: goto L5;
                case 34332648: goto L6;
                case 34332650: goto L7;
            }
            // Any other address from 34332550 up to 34332659 lies inside the routine but not on a
            // label, and it raises an error. The unsigned subtraction makes lower addresses wrap:
            // 34332548 − 34332550 becomes 0xFFFFFFFE, which is not below 110.
            if ((fun_20bdf84__1231__restore_saved_regs_return & ~1u) - 34332550 < 110) throw Recomp.JumpError("FUN_020BDF84", 34332652, fun_20bdf84__1231__restore_saved_regs_return);
            uint fun_20bdf84__1231__restore_saved_regs_return_lr = ctx.R14;
            // Any address outside the routine is jumped to, and TailJump then runs with the LR
            // read just before and __ret.
            Recomp.IndirectJump(ctx, fun_20bdf84__1231__restore_saved_regs_return);
            Recomp.TailJump(ctx, fun_20bdf84__1231__restore_saved_regs_return_lr, __ret);
            L8: ;
            // return r0
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((fun_20bdf84__1231__restore_saved_regs_return & 1u) << 5), 255);
            return;
        }
    }
}
