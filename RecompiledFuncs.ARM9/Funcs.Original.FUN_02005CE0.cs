/*
 * Makes the node passed in R2 the first entry of one list slot inside the structure passed in R0,
 * with R1 choosing the slot. Slots are eight bytes each, starting 24 bytes into the structure: the
 * first word holds the head node and the second word holds a value that is swapped into nodes as
 * they are unlinked and relinked. Guest registers, flags and the stack live in ctx. Control moves
 * between labels named by guest addresses. Each call to another routine records a resume point, so
 * an unwinding pass can re-enter at the matching label.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 holds the structure base, R1 the slot index and R2 the node to move. R14 holds the
        /// caller's return address, which both exits compare against.
        /// </summary>
        public static void FUN_02005CE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005CE0);
            // This is the caller's return address with the Thumb bit cleared. The exit paths treat
            // any popped address that differs from it as a jump rather than a plain return.
            var arm = ctx.R14 & 0xfffffffe;
            // When a resume is pending, the prologue is skipped and control goes straight to the
            // label after the recorded call site, so the frame pushed on the first pass is reused.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02005CEC)) goto block_0x02005CEC;
                if (Recomp.TakePendingResume(0x02005CFE)) goto block_0x02005CFE;
                if (Recomp.TakePendingResume(0x02005D00)) goto block_0x02005D00;
                if (Recomp.TakePendingResume(0x02005D16)) goto block_0x02005D16;
                if (Recomp.TakePendingResume(0x02005D1A)) goto block_0x02005D1A;
                if (Recomp.TakePendingResume(0x02005D26)) goto block_0x02005D26;
                if (Recomp.TakePendingResume(0x02005D30)) goto block_0x02005D30;
                if (Recomp.TakePendingResume(0x02005D34)) goto block_0x02005D34;
                if (Recomp.TakePendingResume(0x02005D4A)) goto block_0x02005D4A;
                if (Recomp.TakePendingResume(0x02005D52)) goto block_0x02005D52;
                if (Recomp.TakePendingResume(0x02005D5A)) goto block_0x02005D5A;
            }
            // The cost of fetching the first six instructions is charged before the event check,
            // so a due event is handled with these cycles already counted.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005CE0, 6, true);
            Recomp.NoteBlock(ctx, 0x02005CE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005CE0);
            // R3–R7 and LR are pushed as a 24-byte frame, with the lowest register at the lowest
            // address. Both exits pop this same layout.
            var old_sp = ctx.R13;
            var new_sp = old_sp - 24;
            Memory.Write32(new_sp + 0, ctx.R3);
            Memory.Write32(new_sp + 4, ctx.R4);
            Memory.Write32(new_sp + 8, ctx.R5);
            Memory.Write32(new_sp + 12, ctx.R6);
            Memory.Write32(new_sp + 16, ctx.R7);
            Memory.Write32(new_sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 6, true);
            ctx.R13 = old_sp - 24;
            ctx.R7 = ctx.R1;
            ctx.R5 = ctx.R0;
            // Moving R2 into R4 sets flags as an add of zero. C and V always come out false, and N
            // and Z follow the value.
            var r4_src = ctx.R2;
            var r4_imm = 0u;
            var r4_res = r4_src + r4_imm;
            ctx.N = (int)r4_res < 0;
            ctx.Z = r4_res == 0;
            ctx.C = r4_res < r4_src;
            ctx.V = (int)((r4_src ^ r4_res) & (r4_imm ^ r4_res)) < 0;
            ctx.R4 = r4_res;
            // R14 gets the next instruction address with bit 0 set, marking a Thumb return. The
            // call site is pushed so an unwinding pass can locate this frame.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056EC, true);
            ctx.R14 = 0x02005CED;
            Recomp.PushActiveCall(0x02005CEC);
            Funcs.FUN_020056EC(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site is not the resume target, the
            // method returns at once and leaves the guest frame on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005CEC)) return;
            block_0x02005CEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005CE0, 5, true);
            // The slot offset is the index times eight. For example, index 3 gives 24, so the head
            // word is read from R0 + 24 + 24 = R0 + 48.
            ctx.R0 = ctx.R7 << 3;
            ctx.R3 = ctx.R5 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R3 + 24);
            var head = ctx.R2;
            ctx.Z = head == 0;
            // An empty slot has nothing to unlink, so control goes straight to installing the node
            // as the head.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D34, true);
                goto block_0x02005D34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005CE0, 2, true);
            var cmp_lhs = ctx.R4;
            var cmp_rhs = ctx.R2;
            var cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_res < 0;
            ctx.Z = cmp_res == 0;
            ctx.C = cmp_lhs >= cmp_rhs;
            ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res)) < 0;
            // Only a node that already heads the slot reaches the early exit. Any other node is
            // unlinked first.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D00, true);
                goto block_0x02005D00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005CE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056FC, true);
            ctx.R14 = 0x02005CFF;
            Recomp.PushActiveCall(0x02005CFE);
            Funcs.FUN_020056FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005CFE)) return;
            // This is the early exit: the frame is popped and the saved return address decides
            // where control goes next.
            block_0x02005CFE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005CE0, 1, true);
            var frame_sp = ctx.R13;
            var frame_base = frame_sp;
            ctx.R3 = Memory.Read32(frame_base + 0);
            ctx.R4 = Memory.Read32(frame_base + 4);
            ctx.R5 = Memory.Read32(frame_base + 8);
            ctx.R6 = Memory.Read32(frame_base + 12);
            ctx.R7 = Memory.Read32(frame_base + 16);
            var npc = Memory.Read32(frame_base + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame_base, 6, false);
            ctx.R13 = frame_sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(npc, (npc & 1) != 0);
            // A return address other than the caller's is handled as a jump. Known labels in this
            // routine are entered directly, and other addresses inside it raise a jump error.
            // Anything else goes through IndirectJump followed by TailJump.
            if ((npc & 0xfffffffe) != arm) {
                var target = npc & 0xfffffffe;
                if (target <= 0x02005D1A) {
                    switch (target) {
                        case 0x02005D00: goto block_0x02005D00;
                        case 0x02005D16: goto block_0x02005D16;
                        case 0x02005D1A: goto block_0x02005D1A;
                    }
                }
                else {
                    switch (target) {
                        case 0x02005D26: goto block_0x02005D26;
                        case 0x02005D30: goto block_0x02005D30;
                        case 0x02005D34: goto block_0x02005D34;
                    }
                }
                // The unsigned subtraction makes addresses below 0x02005CE2 wrap to large values.
                // The test therefore covers exactly 0x02005CE2 through 0x02005D5B.
                if ((npc & 0xfffffffe) - 0x02005CE2 < 0x7a) {
                    throw Recomp.JumpError("FUN_02005CE0", 0x02005CFE, npc);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, npc);
                Recomp.TailJump(ctx, savedLr, arm);
            }
            // Only the Thumb bit of CPSR is replaced, taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((npc & 1u) << 5), 0xff);
            return;
            block_0x02005D00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D00, 6, true);
            // R1 becomes the address of the slot's head word (R5 + 24 + index*8). R6 receives the
            // current head's word at offset 24.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 24;
            ctx.R6 = Loads.Word(ctx.R2 + 24);
            ctx.R1 = ctx.R1 + ctx.R0;
            var link_lhs = ctx.R1;
            var link_rhs = ctx.R6;
            var link_res = link_lhs - link_rhs;
            ctx.Z = link_res == 0;
            ctx.C = link_lhs >= link_rhs;
            ctx.V = (int)((link_lhs ^ link_rhs) & (link_lhs ^ link_res)) < 0;
            // If the head's +24 word equals the slot address, the head itself is unlinked.
            // Otherwise the chain is searched through each node's +4 word.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D16, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D00, 5, true);
                // The slot's second word replaces the head's +24 word. The head is then passed to
                // FUN_02003B9C with 60 in R1.
                ctx.R0 = Loads.Word(ctx.R3 + 28);
                var r1_imm0 = 60u;
                ctx.N = (int)r1_imm0 < 0;
                ctx.Z = r1_imm0 == 0;
                ctx.R1 = r1_imm0;
                Memory.Write32(ctx.R2 + 24, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R3 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D30, true);
                goto block_0x02005D30;
            }
            block_0x02005D16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D00, 2, true);
            // If the head's +24 word is zero, the search is skipped and the next block writes
            // using R6 as it stands.
            var first_node = ctx.R6;
            ctx.Z = first_node == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D26, true);
                goto block_0x02005D26;
            }
            block_0x02005D1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D00, 3, true);
            // The loop head checks for due events on every pass, so walking a long chain still
            // lets scheduled events run.
            Recomp.NoteBlock(ctx, 0x02005D1A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02005D1A);
            // Each pass reads the next link from +4 and stops when that link equals the slot
            // address, leaving R6 on the node that holds it. Otherwise R6 advances until a zero
            // link is read.
            ctx.R2 = Loads.Word(ctx.R6 + 4);
            var link_diff = ctx.R1 - ctx.R2;
            ctx.Z = link_diff == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D26, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D20, 3, true);
                ctx.R6 = ctx.R2;
                var next_node = ctx.R2;
                ctx.Z = next_node == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02005D1A, true);
                    goto block_0x02005D1A;
                }
            }
            // The found node's +4 word is overwritten with the slot's second word. R0 still holds
            // index*8 here, which is why adding R5 reaches the slot.
            block_0x02005D26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D20, 5, true);
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            ctx.R1 = 8;
            Memory.Write32(ctx.R6 + 4, ctx.R0);
            // The node address is copied into R0 with add-of-zero flags, and R1 was set to 8
            // above. These are the arguments for FUN_02003B9C.
            var r0_src = ctx.R6;
            var r0_imm = 0u;
            var r0_res = r0_src + r0_imm;
            ctx.N = (int)r0_res < 0;
            ctx.Z = r0_res == 0;
            ctx.C = r0_res < r0_src;
            ctx.V = (int)((r0_src ^ r0_res) & (r0_imm ^ r0_res)) < 0;
            ctx.R0 = r0_res;
            // Both unlink paths meet here with a node address in R0 and a count in R1, either 60
            // or 8.
            block_0x02005D30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
            ctx.R14 = 0x02005D35;
            Recomp.PushActiveCall(0x02005D34);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005D34)) return;
            block_0x02005D34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D20, 6, true) + CPUTiming.FetchCycles(0x02005D40, 5, true);
            // R4 is linked in as the new head. Its old +24 word moves into the slot's second word,
            // its +24 word is set to the slot address, and the slot's head word is set to R4.
            ctx.R2 = ctx.R5;
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            ctx.R3 = ctx.R7 << 3;
            ctx.R2 = ctx.R2 + 24;
            ctx.R1 = ctx.R2 + ctx.R3;
            Memory.Write32(ctx.R4 + 24, ctx.R1);
            // R5 + index*8 + 28 addresses the same slot as R5 + 24 + index*8, four bytes further
            // on, which is the slot's second word.
            var slot_base = ctx.R5;
            var slot_offset = ctx.R3;
            var slot_addr = slot_base + slot_offset;
            ctx.N = (int)slot_addr < 0;
            ctx.Z = slot_addr == 0;
            ctx.C = slot_addr < slot_base;
            ctx.V = (int)((slot_base ^ slot_addr) & (slot_offset ^ slot_addr)) < 0;
            ctx.R1 = slot_addr;
            Memory.Write32(ctx.R1 + 28, ctx.R0);
            Memory.Write32(ctx.R2 + ctx.R3, ctx.R4);
            // FUN_020056FC is called here on the normal path, matching the call made before the
            // early exit.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020056FC, true);
            ctx.R14 = 0x02005D4B;
            Recomp.PushActiveCall(0x02005D4A);
            Funcs.FUN_020056FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005D4A)) return;
            block_0x02005D4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D40, 4, true);
            // The structure base goes into R0 with 60 in R1 for FUN_02003B9C. The next block does
            // the same for the node in R4.
            var arg_src1 = ctx.R5;
            var arg_imm1 = 0u;
            var arg_res1 = arg_src1 + arg_imm1;
            ctx.C = arg_res1 < arg_src1;
            ctx.V = (int)((arg_src1 ^ arg_res1) & (arg_imm1 ^ arg_res1)) < 0;
            ctx.R0 = arg_res1;
            var r1_imm1 = 60u;
            ctx.N = (int)r1_imm1 < 0;
            ctx.Z = r1_imm1 == 0;
            ctx.R1 = r1_imm1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
            ctx.R14 = 0x02005D53;
            Recomp.PushActiveCall(0x02005D52);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005D52)) return;
            block_0x02005D52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005D40, 4, true);
            var arg_src2 = ctx.R4;
            var arg_imm2 = 0u;
            var arg_res2 = arg_src2 + arg_imm2;
            ctx.C = arg_res2 < arg_src2;
            ctx.V = (int)((arg_src2 ^ arg_res2) & (arg_imm2 ^ arg_res2)) < 0;
            ctx.R0 = arg_res2;
            var r1_imm2 = 60u;
            ctx.N = (int)r1_imm2 < 0;
            ctx.Z = r1_imm2 == 0;
            ctx.R1 = r1_imm2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
            ctx.R14 = 0x02005D5B;
            Recomp.PushActiveCall(0x02005D5A);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005D5A)) return;
            // The normal exit pops the same 24-byte frame as the early exit and dispatches on the
            // popped return address in the same way.
            block_0x02005D5A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005D40, 1, true);
            var exit_sp = ctx.R13;
            var exit_base = exit_sp;
            ctx.R3 = Memory.Read32(exit_base + 0);
            ctx.R4 = Memory.Read32(exit_base + 4);
            ctx.R5 = Memory.Read32(exit_base + 8);
            ctx.R6 = Memory.Read32(exit_base + 12);
            ctx.R7 = Memory.Read32(exit_base + 16);
            var finalNpc = Memory.Read32(exit_base + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(exit_base, 6, false);
            // SP is restored only after all six words have been read, so the reads still address
            // the frame.
            ctx.R13 = exit_sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalNpc, (finalNpc & 1) != 0);
            if ((finalNpc & 0xfffffffe) != arm) {
                var target = finalNpc & 0xfffffffe;
                if (target <= 0x02005D1A) {
                    switch (target) {
                        case 0x02005D00: goto block_0x02005D00;
                        case 0x02005D16: goto block_0x02005D16;
                        case 0x02005D1A: goto block_0x02005D1A;
                    }
                }
                else {
                    switch (target) {
                        case 0x02005D26: goto block_0x02005D26;
                        case 0x02005D30: goto block_0x02005D30;
                        case 0x02005D34: goto block_0x02005D34;
                    }
                }
                if ((finalNpc & 0xfffffffe) - 0x02005CE2 < 0x7a) {
                    throw Recomp.JumpError("FUN_02005CE0", 0x02005D5A, finalNpc);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, finalNpc);
                Recomp.TailJump(ctx, savedLr, arm);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((finalNpc & 1u) << 5), 0xff);
        }
    }
}
