/*
 * Runs ARM7 guest routines against the register file in ctx, charging guest cycles to Scheduler
 * and servicing due events at each block start. Two entry routines each pick one entry of a
 * 36-byte-stride area by the index in R0, then walk sub-indexes 0 to 15 of it, one per bit of the
 * mask in R1. In each walk, the entry routine pushes R3–R7 and LR and sets up R4 (sub-index), R5
 * (mask) and R6 (byte offset). A check routine then ends the walk or calls a body routine, which
 * handles one bit and calls the check again, so the loop runs as mutual calls. FUN_038002F4
 * instead scans all 16 entries with an inner search of up to 16 items. Labels reached through
 * TakePendingResume let an unwound call re-enter just after the call it left.
 */
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Entry for the first walk. It pushes the frame and keeps the mask R1 in R5, the offset
        /// 36*R0 in R6 and R2 in R7, and starts R4 at 0. It then enters FUN_0380029A, which runs
        /// the loop and pops the frame. Example: R0=3, R1=0b101 gives R6=108 and visits sub-indexes
        /// 0 and 2 only.
        /// </summary>
        public static void FUN_03800268(RecompContext ctx)
        {
            Recomp.NoteEntry(0x3800268);
            // LR with bit 0 cleared; the epilogue compares each popped address against it to tell
            // a normal return to the caller.
            uint return_addr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x3800268);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x3800268);
            // Six words in ascending order below SP match push {r3-r7, lr}; the epilogue in
            // FUN_0380029A reads them back in the same layout, so the order and the 24-byte size
            // must stay in step.
            Memory.Write32((ctx.R13 - 24) + 0, (ctx.R3));
            Memory.Write32((ctx.R13 - 24) + 4, (ctx.R4));
            Memory.Write32((ctx.R13 - 24) + 8, (ctx.R5));
            Memory.Write32((ctx.R13 - 24) + 12, (ctx.R6));
            Memory.Write32((ctx.R13 - 24) + 16, (ctx.R7));
            Memory.Write32((ctx.R13 - 24) + 20, (ctx.R14));
            // Refunds the cycles a six-word sequential store saves, as CPUTiming computes them
            // from the start address.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 - 24) + 0), 6);
            // SP moves only after the stores, which are addressed from the old SP minus 24.
            ctx.R13 = ctx.R13 - 24;
            ctx.R5 = (ctx.R1);
            ctx.R1 = (0x24);
            ctx.R6 = (ctx.R0);
            uint u32_tmp = (ctx.R2);
            ushort u16_tmp = (0x0);
            // Adding zero copies R2 to R7 while recomputing C and V, both of which come out clear.
            uint u32_res = (u32_tmp + u16_tmp);
            ctx.C = ((u32_res) < (u32_tmp));
            ctx.V = (((int)(u32_tmp ^ u32_res) & (int)(u16_tmp ^ u32_res)) < 0);
            ctx.R7 = u32_res;
            // The multiply cost depends on the operand value, so it is charged while R6 still
            // holds the caller's R0.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
            // R6 = 36 * index, truncated to 32 bits; the body adds it to a base word to address
            // the selected entry.
            ctx.R6 = (ctx.R1 * ctx.R6);
            ctx.R4 = (0x0);
            ctx.N = (((int)ctx.R4) < 0);
            ctx.Z = (ctx.R4 == 0);
            Scheduler.Cycles += 4;
            uint return_addr_1 = ctx.R14;  // BL instruction will overwrite LR, save it
            // The check routine both loops through the body and runs the epilogue, so this call
            // returns after the walk has popped its frame.
            Funcs.FUN_0380029A(ctx);
            Recomp.TailJump(ctx, return_addr_1, return_addr);
        }


        /// <summary>
        /// Handles one sub-index. If bit 0 of R5 is set, it looks up item R4 of the entry with
        /// FUN_03800608, and a nonzero result sends the entry address and R7 to FUN_03800F64. It
        /// then advances R4, shifts R5 right and re-enters the check.
        /// </summary>
        public static void static_1_03800278(RecompContext ctx)
        {
            Recomp.NoteEntry(0x3800278);
            // A pending resume at one of the two post-call addresses skips straight to the code
            // after that call, so the earlier steps are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x3800288)) goto L_0;
                if (Recomp.TakePendingResume(0x3800296)) goto L_1;
            }

            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x3800278);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x3800278);
            ctx.R0 = (0x1);
            // Bit test: Z is set when bit 0 of R5 is clear, which skips both calls for this
            // sub-index.
            ctx.Z = ((ctx.R0 & ctx.R5) == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_1;
            }
            Scheduler.Cycles += 12;
            // The literal word at 0x38002a8 serves as a base; adding the offset R6 gives the entry
            // address passed in R0, with R4 as the item index in R1.
            ctx.R0 = Loads.Word(0x38002a8);
            ctx.R1 = (ctx.R4);
            uint u32_tmp = (ctx.R0);
            uint u32_tmp_1 = (ctx.R6);
            uint u32_res = (u32_tmp + u32_tmp_1);
            ctx.N = (((int)u32_res) < 0);
            ctx.Z = (u32_res == 0);
            ctx.C = ((u32_res) < (u32_tmp));
            ctx.V = (((int)(u32_tmp ^ u32_res) & (int)(u32_tmp_1 ^ u32_res)) < 0);
            ctx.R0 = u32_res;
            Scheduler.Cycles += 4;
            // LR gets the return address with bit 0 set; the call is bracketed by
            // Push/PopActiveCall with the same address the resume label uses.
            ctx.R14 = 0x3800289;
            Recomp.PushActiveCall(0x3800288);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and TryResumeAt does not claim this address, the method
            // returns at once and leaves R0 as the callee left it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3800288)) return;
        L_0:
            Scheduler.Cycles += 4;
            // R0 holds FUN_03800608's result; zero skips the second call.
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 12;
                // The entry address is rebuilt in R1 because R0 now holds the lookup result; R2
                // gets R7, the caller's original R2.
                ctx.R1 = Loads.Word(0x38002a8);
                ctx.R2 = (ctx.R7);
                uint u32_tmp_2 = (ctx.R1);
                uint u32_tmp_3 = (ctx.R6);
                uint u32_res_1 = (u32_tmp_2 + u32_tmp_3);
                ctx.N = (((int)u32_res_1) < 0);
                ctx.Z = (u32_res_1 == 0);
                ctx.C = ((u32_res_1) < (u32_tmp_2));
                ctx.V = (((int)(u32_tmp_2 ^ u32_res_1) & (int)(u32_tmp_3 ^ u32_res_1)) < 0);
                ctx.R1 = u32_res_1;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x3800297;
                Recomp.PushActiveCall(0x3800296);
                Funcs.FUN_03800F64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3800296)) return;
            }
        L_1:
            Scheduler.Cycles += 4;
            ushort u16_tmp_6 = (0x1);
            // The increment recomputes only V; the shift right below sets N, Z and C.
            uint u32_res_2 = (ctx.R4 + u16_tmp_6);
            ctx.V = (((int)(ctx.R4 ^ u32_res_2) & (int)(u16_tmp_6 ^ u32_res_2)) < 0);
            ctx.R4 = u32_res_2;
            // Shift right by 1: C takes the bit just tested, and an emptied mask gives Z. Example:
            // R5=0b110 becomes 0b11 with C=0.
            ctx.C = ((ctx.R5 & 0x1) != 0);
            uint u32_res_3 = (ctx.R5 >> 1) & 0xFFFFFFFF;
            ctx.N = (((int)u32_res_3) < 0);
            ctx.Z = (u32_res_3 == 0);
            ctx.R5 = u32_res_3;
            // Calling the check instead of looping keeps one loop test shared by the entry and the
            // body; nesting depth is bounded by the 16 sub-indexes.
            Funcs.FUN_0380029A(ctx);
        }


        /// <summary>
        /// Loop test and epilogue. While R4 is below 16 and R5 still has bits, it calls the body,
        /// which calls back here; otherwise it pops R3–R7 and the saved return address. Example:
        /// R4=16 gives 16-16=0 with N=V=0, so the walk ends.
        /// </summary>
        public static void FUN_0380029A(RecompContext ctx)
        {
            Recomp.NoteEntry(0x380029a);
            uint return_addr = ctx.R14 & 0xFFFFFFFE;
            // A resume at the epilogue address goes straight to the pop.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38002a2)) goto LOOP;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x380029a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x380029a);
            uint u32_tmp = (ctx.R4);
            ushort u16_tmp = (0x10);
            uint u32_res = (u32_tmp - u16_tmp);
            ctx.N = (((int)u32_res) < 0);
            ctx.Z = (u32_res == 0);
            ctx.C = ((u32_tmp) >= (u16_tmp));
            ctx.V = (((int)(u32_tmp ^ u16_tmp) & (int)(u32_tmp ^ u32_res)) < 0);
            // N equal to V is signed greater-or-equal, so R4 >= 16 ends the walk.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto LOOP;
            }
            Scheduler.Cycles += 4;
            uint u32_tmp_1 = (ctx.R5);
            ushort u16_tmp_1 = (0x0);
            uint u32_res_1 = (u32_tmp_1 - u16_tmp_1);
            ctx.N = (((int)u32_res_1) < 0);
            ctx.Z = (u32_res_1 == 0);
            ctx.C = ((u32_tmp_1) >= (u16_tmp_1));
            ctx.V = (((int)(u32_tmp_1 ^ u16_tmp_1) & (int)(u32_tmp_1 ^ u32_res_1)) < 0);
            // An empty mask ends the walk early, even with R4 below 16.
            if (ctx.Z)
                goto LOOP;
            Scheduler.Cycles += 4;
            uint return_addr_1 = ctx.R14;  // BL instruction will overwrite LR, save it
            Funcs.static_1_03800278(ctx);
            Recomp.TailJump(ctx, return_addr_1, return_addr);
            return;
            LOOP:
            while (true)
            {
                Scheduler.Cycles += 10;
                // Restores R3–R7 from the entry's frame, then pops the saved LR into R3 and
                // dispatches on it.
                ctx.R3 = Memory.Read32(((ctx.R13 + 0) + 0));
                ctx.R4 = Memory.Read32(((ctx.R13 + 0) + 4));
                ctx.R5 = Memory.Read32(((ctx.R13 + 0) + 8));
                ctx.R6 = Memory.Read32(((ctx.R13 + 0) + 12));
                ctx.R7 = Memory.Read32(((ctx.R13 + 0) + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 + 0) + 0), 5);
                ctx.R13 = ctx.R13 + 20;
                ctx.R3 = Memory.Read32((ctx.R13 + 0));
                ctx.R13 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ((ctx.R3 & 0x1) != 0));
                // A popped address equal to this method's return address is a normal return; the
                // CPSR update below then runs.
                if (((ctx.R3 & 0xFFFFFFFE)) == return_addr) break;
                // Popping the epilogue's own address repeats the pop with SP already advanced.
                if (((ctx.R3 & 0xFFFFFFFE)) == 0x38002a2u) continue;
                // Unsigned subtraction makes one range test: other addresses from 0x380029c to
                // 0x38002a7 have no label here and raise a jump error.
                if (((ctx.R3 & 0xFFFFFFFE) - 0x380029c) < 12) throw Recomp.JumpError("FUN_0380029A", 0x38002a6, ctx.R3);
                uint jump_ret_addr = ctx.R14;  // BL instruction will overwrite LR, save it
                // Any address outside this routine leaves through the runtime's indirect jump.
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, jump_ret_addr, return_addr);
                break;
            }
            // Rewrites CPSR bit 5, the Thumb state bit, from bit 0 of R14 and keeps every other
            // bit.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (ctx.R14 & 0x1) << 5, 0xFF);
        }


        /// <summary>
        /// Entry for the second walk, set up like FUN_03800268 except that R7 keeps only the low 16
        /// bits of R2; FUN_038002E0 runs the loop.
        /// </summary>
        public static void FUN_038002AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x38002ac);
            uint return_addr = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x38002ac);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x38002ac);
            Memory.Write32((ctx.R13 - 24) + 0, (ctx.R3));
            Memory.Write32((ctx.R13 - 24) + 4, (ctx.R4));
            Memory.Write32((ctx.R13 - 24) + 8, (ctx.R5));
            Memory.Write32((ctx.R13 - 24) + 12, (ctx.R6));
            Memory.Write32((ctx.R13 - 24) + 16, (ctx.R7));
            Memory.Write32((ctx.R13 - 24) + 20, (ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 - 24) + 0), 6);
            ctx.R13 = ctx.R13 - 24;
            ctx.R5 = (ctx.R1);
            uint u32_tmp = (ctx.R0);
            ushort u16_tmp = (0x0);
            // Copies R0 into R6 with only V recomputed, so the multiply below uses the caller's
            // index.
            uint u32_res = (u32_tmp + u16_tmp);
            ctx.V = (((int)(u32_tmp ^ u32_res) & (int)(u16_tmp ^ u32_res)) < 0);
            ctx.R6 = u32_res;
            ctx.R1 = (0x24);
            // Shifting left and then right by 16 zero-extends the low halfword. R2=0x12345678
            // gives R0=0x56780000 and R7=0x5678, with C from bit 15 of R0, the last bit shifted
            // out.
            ctx.R0 = (ctx.R2) << 16;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
            ctx.R6 = (ctx.R1 * ctx.R6);
            ctx.R4 = (0x0);
            uint u32_res_1 = (ctx.R0) >> 16;
            ctx.Z = (u32_res_1 == 0);
            ctx.N = (((int)u32_res_1) < 0);
            ctx.C = ((ctx.R0 & 0x8000) != 0);
            ctx.R7 = u32_res_1;
            Scheduler.Cycles += 4;
            uint return_addr_1 = ctx.R14;  // BL instruction will overwrite LR, save it
            Funcs.FUN_038002E0(ctx);
            Recomp.TailJump(ctx, return_addr_1, return_addr);
        }


        /// <summary>
        /// Per-bit step of the second walk. When bit 0 of R5 is set and FUN_03800608 returns
        /// nonzero, it writes R7 as a halfword at offset 30 of the result and sets bit 7 of its
        /// first byte. It then advances R4, shifts R5 and re-enters FUN_038002E0.
        /// </summary>
        public static void static_1_038002BE(RecompContext ctx)
        {
            Recomp.NoteEntry(0x38002be);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x38002ce)) goto L_0;
                if (Recomp.TakePendingResume(0x38002dc)) goto L_1;
            }

            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x38002be);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x38002be);
            ctx.R0 = (0x1);
            ctx.Z = ((ctx.R0 & ctx.R5) == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_1;
            }
            Scheduler.Cycles += 12;
            // Base word plus the offset R6 gives the entry address; R1 carries the item index R4.
            ctx.R0 = Loads.Word(0x38002f0);
            ctx.R1 = (ctx.R4);
            uint u32_tmp = (ctx.R0);
            uint u32_tmp_1 = (ctx.R6);
            uint u32_res = (u32_tmp + u32_tmp_1);
            ctx.N = (((int)u32_res) < 0);
            ctx.Z = (u32_res == 0);
            ctx.C = ((u32_res) < (u32_tmp));
            ctx.V = (((int)(u32_tmp ^ u32_res) & (int)(u32_tmp_1 ^ u32_res)) < 0);
            ctx.R0 = u32_res;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x38002cf;
            Recomp.PushActiveCall(0x38002ce);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x38002ce)) return;
        L_0:
            Scheduler.Cycles += 4;
            // A zero lookup result skips both writes.
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_1;
            }
            Scheduler.Cycles += 12;
            // Only the low 16 bits of R7 are stored, which is all the entry routine kept.
            Memory.Write16(((ctx.R0 + 30)), ((ushort)ctx.R7));
            // Byte 0 is read, OR-ed with 0x80 and written back, so its other bits survive; for
            // example 0x05 becomes 0x85.
            ctx.R2 = Memory.Read8(((ctx.R0) + 0));
            ctx.R1 = (0x80);
            ctx.R1 |= (ctx.R2);
            Memory.Write8(((ctx.R0) + 0), ((byte)ctx.R1));
        L_1:
            Scheduler.Cycles += 4;
            uint u32_tmp_2 = (ctx.R4);
            ushort u16_tmp_4 = (0x1);
            uint u32_res_1 = (u32_tmp_2 + u16_tmp_4);
            ctx.V = (((int)(u32_tmp_2 ^ u32_res_1) & (int)(u16_tmp_4 ^ u32_res_1)) < 0);
            ctx.R4 = u32_res_1;
            ctx.C = ((ctx.R5 & 0x1) != 0);
            // C takes the bit just handled, and the halved mask feeds the check's empty-mask exit.
            uint u32_res_2 = (ctx.R5 >> 1) & 0xFFFFFFFF;
            ctx.N = (((int)u32_res_2) < 0);
            ctx.Z = (u32_res_2 == 0);
            ctx.R5 = u32_res_2;
            Funcs.FUN_038002E0(ctx);
        }


        /// <summary>
        /// Loop test and epilogue for the second walk, working as FUN_0380029A does but with its
        /// own resume and epilogue addresses.
        /// </summary>
        public static void FUN_038002E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x38002e0);
            uint return_addr = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x38002e8)) goto LOOP;
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x38002e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x38002e0);
            uint u32_tmp = (ctx.R4);
            ushort u16_tmp = (0x10);
            uint u32_res = (u32_tmp - u16_tmp);
            ctx.N = (((int)u32_res) < 0);
            ctx.Z = (u32_res == 0);
            ctx.C = ((u32_tmp) >= (u16_tmp));
            ctx.V = (((int)(u32_tmp ^ u16_tmp) & (int)(u32_tmp ^ u32_res)) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 4;
                goto LOOP;
            }
            Scheduler.Cycles += 4;
            uint u32_tmp_1 = (ctx.R5);
            ushort u16_tmp_1 = (0x0);
            uint u32_res_1 = (u32_tmp_1 - u16_tmp_1);
            ctx.N = (((int)u32_res_1) < 0);
            ctx.Z = (u32_res_1 == 0);
            ctx.C = ((u32_tmp_1) >= (u16_tmp_1));
            ctx.V = (((int)(u32_tmp_1 ^ u16_tmp_1) & (int)(u32_tmp_1 ^ u32_res_1)) < 0);
            if (ctx.Z)
                goto LOOP;
            Scheduler.Cycles += 4;
            uint return_addr_1 = ctx.R14;  // BL instruction will overwrite LR, save it
            Funcs.static_1_038002BE(ctx);
            Recomp.TailJump(ctx, return_addr_1, return_addr);
            return;
            LOOP:
            while (true)
            {
                Scheduler.Cycles += 10;
                ctx.R3 = Memory.Read32(((ctx.R13 + 0) + 0));
                ctx.R4 = Memory.Read32(((ctx.R13 + 0) + 4));
                ctx.R5 = Memory.Read32(((ctx.R13 + 0) + 8));
                ctx.R6 = Memory.Read32(((ctx.R13 + 0) + 12));
                ctx.R7 = Memory.Read32(((ctx.R13 + 0) + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 + 0) + 0), 5);
                ctx.R13 = ctx.R13 + 20;
                ctx.R3 = Memory.Read32((ctx.R13 + 0));
                ctx.R13 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ((ctx.R3 & 0x1) != 0));
                if (((ctx.R3 & 0xFFFFFFFE)) == return_addr) break;
                // Popping the epilogue's own address repeats the pop.
                if (((ctx.R3 & 0xFFFFFFFE)) == 0x38002e8u) continue;
                // Addresses from 0x38002e2 to 0x38002ed without a label here raise a jump error.
                if (((ctx.R3 & 0xFFFFFFFE) - 0x38002e2) < 12) throw Recomp.JumpError("FUN_038002E0", 0x38002ec, ctx.R3);
                uint jump_ret_addr = ctx.R14;  // BL instruction will overwrite LR, save it
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, jump_ret_addr, return_addr);
                break;
            }
            // CPSR bit 5 is set from bit 0 of R14; the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (ctx.R14 & 0x1) << 5, 0xFF);
        }


        /// <summary>
        /// Scans entries 0 to 15. For each entry whose first byte has bit 0 set, it tries items 0
        /// to 15 through FUN_03800608 and calls FUN_03800664 on the entry for the first item whose
        /// word at offset 40 lies between R0 and R1, unsigned and inclusive. After that it moves to
        /// the next entry.
        /// </summary>
        public static void FUN_038002F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x38002f4);
            uint return_addr = ctx.R14 & 0xFFFFFFFE;
            // Each resume address maps to the label after its call or loop point, so a resumed
            // call continues mid-scan.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x38002fc)) goto L_0;
                if (Recomp.TakePendingResume(0x3800310)) goto L_1;
                if (Recomp.TakePendingResume(0x380031a)) goto L_2;
                if (Recomp.TakePendingResume(0x3800332)) goto L_3;
                if (Recomp.TakePendingResume(0x3800334)) goto L_4;
                if (Recomp.TakePendingResume(0x3800336)) goto L_5;
                if (Recomp.TakePendingResume(0x380033a)) goto L_6;
            }

            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x38002f4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x38002f4);
            Memory.Write32((ctx.R13 - 24) + 0, (ctx.R3));
            Memory.Write32((ctx.R13 - 24) + 4, (ctx.R4));
            Memory.Write32((ctx.R13 - 24) + 8, (ctx.R5));
            Memory.Write32((ctx.R13 - 24) + 12, (ctx.R6));
            Memory.Write32((ctx.R13 - 24) + 16, (ctx.R7));
            Memory.Write32((ctx.R13 - 24) + 20, (ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 - 24) + 0), 6);
            ctx.R13 = ctx.R13 - 24;
            // R7 keeps the lower bound for every comparison.
            ctx.R7 = (ctx.R0);
            // The upper bound goes into the lowest frame slot, over the saved R3, so the epilogue
            // later pops it into R3 instead of R3's entry value.
            Memory.Write32(ctx.R13, (ctx.R1));
            ctx.R4 = (0x0);
            L_0:
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x38002fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x38002fc);
            ctx.R0 = (0x24);
            ctx.R6 = (ctx.R4);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
            // Entry offset 36*R4; for example, R4=2 gives R6=72.
            ctx.R6 = (ctx.R0 * ctx.R6);
            ctx.R0 = Loads.Word(0x3800348);
            // Reads the entry's first byte; the shift pair keeps only bit 0, so 0x03 gives 1 and
            // 0x02 gives 0.
            ctx.R0 = Memory.Read8(((ctx.R0) + ctx.R6));
            ctx.R0 <<= 31;
            uint u32_res = (ctx.R0) >> 31;
            ctx.Z = (u32_res == 0);
            ctx.R0 = u32_res;
            // Entries with bit 0 clear are skipped without any lookup.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_6;
            }
            Scheduler.Cycles += 4;
            // Inner index R5 starts at 0, and control enters at the bound test in L_5.
            ctx.R5 = (0x0);
            Scheduler.Cycles += 4;
            goto L_5;
            L_1:
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x3800310);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x3800310);
            ctx.R0 = Loads.Word(0x3800348);
            ctx.R1 = (ctx.R5);
            uint u32_tmp = (ctx.R0);
            uint u32_tmp_1 = (ctx.R6);
            uint u32_res_1 = (u32_tmp + u32_tmp_1);
            ctx.N = (((int)u32_res_1) < 0);
            ctx.Z = (u32_res_1 == 0);
            ctx.C = ((u32_res_1) < (u32_tmp));
            ctx.V = (((int)(u32_tmp ^ u32_res_1) & (int)(u32_tmp_1 ^ u32_res_1)) < 0);
            ctx.R0 = u32_res_1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x380031b;
            Recomp.PushActiveCall(0x380031a);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x380031a)) return;
            L_2:
            Scheduler.Cycles += 4;
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_4;
            }
            Scheduler.Cycles += 8;
            // The word at offset 40 of the returned address is compared against both bounds.
            ctx.R1 = Loads.Word(((ctx.R0) + 40));
            uint u32_tmp_2 = (ctx.R7);
            uint u32_tmp_3 = (ctx.R1);
            uint u32_res_2 = (u32_tmp_2 - u32_tmp_3);
            ctx.Z = (u32_res_2 == 0);
            ctx.C = ((u32_tmp_2) >= (u32_tmp_3));
            // C set with Z clear is unsigned higher, so the item is skipped when the lower bound
            // exceeds the word. Example: R7=50 and word 100 do not skip.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_4;
            }
            Scheduler.Cycles += 8;
            // The upper bound is reloaded from the frame slot because R0 was reused.
            ctx.R0 = Loads.Word(((ctx.R13) + 0));
            uint u32_tmp_4 = (ctx.R1);
            uint u32_tmp_5 = (ctx.R0);
            uint u32_res_3 = (u32_tmp_4 - u32_tmp_5);
            ctx.Z = (u32_res_3 == 0);
            ctx.C = ((u32_tmp_4) >= (u32_tmp_5));
            // Skips when the word exceeds the upper bound: word 100 with bound 200 proceeds, with
            // bound 80 it skips.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto L_4;
            }
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(0x3800348);
            uint u32_tmp_6 = (ctx.R0);
            uint u32_tmp_7 = (ctx.R6);
            uint u32_res_4 = (u32_tmp_6 + u32_tmp_7);
            ctx.N = (((int)u32_res_4) < 0);
            ctx.Z = (u32_res_4 == 0);
            ctx.C = ((u32_res_4) < (u32_tmp_6));
            ctx.V = (((int)(u32_tmp_6 ^ u32_res_4) & (int)(u32_tmp_7 ^ u32_res_4)) < 0);
            ctx.R0 = u32_res_4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3800333;
            Recomp.PushActiveCall(0x3800332);
            Funcs.FUN_03800664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3800332)) return;
            // After a match the inner search stops and the scan moves to the next entry.
            L_3:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_6;
            L_4:
            Scheduler.Cycles += 2;
            ushort u16_tmp_6 = (0x1);
            // Next item after a miss.
            uint u32_res_5 = (ctx.R5 + u16_tmp_6);
            ctx.R5 = u32_res_5;
            L_5:
            Scheduler.Cycles += 4;
            uint u32_tmp_8 = (ctx.R5);
            ushort u16_tmp_7 = (0x10);
            uint u32_res_6 = (u32_tmp_8 - u16_tmp_7);
            ctx.N = (((int)u32_res_6) < 0);
            ctx.V = (((int)(u32_tmp_8 ^ u16_tmp_7) & (int)(u32_tmp_8 ^ u32_res_6)) < 0);
            // N different from V is signed less-than, so items 0 to 15 are tried and R5=16 moves
            // on to the next entry.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4;
                goto L_1;
            }
            // The do/while(false) gives the switch's break a way out to the CPSR update.
            L_6:
            do
            {
                Scheduler.Cycles += 6;
                ushort u16_tmp_8 = (0x1);
                uint u32_res_7 = (ctx.R4 + u16_tmp_8);
                ctx.R4 = u32_res_7;
                uint u32_tmp_9 = (ctx.R4);
                ushort u16_tmp_9 = (0x10);
                uint u32_res_8 = (u32_tmp_9 - u16_tmp_9);
                ctx.N = (((int)u32_res_8) < 0);
                ctx.Z = (u32_res_8 == 0);
                ctx.C = ((u32_tmp_9) >= (u16_tmp_9));
                ctx.V = (((int)(u32_tmp_9 ^ u16_tmp_9) & (int)(u32_tmp_9 ^ u32_res_8)) < 0);
                // R4 below 16 scans the next entry; otherwise the frame is popped.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += 4;
                    goto L_0;
                }
                Scheduler.Cycles += 10;
                ctx.R3 = Memory.Read32(((ctx.R13 + 0) + 0));
                ctx.R4 = Memory.Read32(((ctx.R13 + 0) + 4));
                ctx.R5 = Memory.Read32(((ctx.R13 + 0) + 8));
                ctx.R6 = Memory.Read32(((ctx.R13 + 0) + 12));
                ctx.R7 = Memory.Read32(((ctx.R13 + 0) + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(((ctx.R13 + 0) + 0), 5);
                ctx.R13 = ctx.R13 + 20;
                // The saved return address is popped into R3, replacing the value just restored
                // there.
                ctx.R3 = Memory.Read32((ctx.R13 + 0));
                ctx.R13 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, ((ctx.R3 & 0x1) != 0));
                if (((ctx.R3 & 0xFFFFFFFE)) == return_addr) break;
                // A popped address inside this routine resumes at its label. Other addresses from
                // 0x38002f6 to 0x3800345 raise a jump error, and outside ones take the indirect
                // jump.
                switch ((ctx.R3 & 0xFFFFFFFE))
                {
                    case 0x38002fc: goto L_0;
                    case 0x3800310: goto L_1;
                    case 0x3800334: goto L_4;
                    case 0x3800336: goto L_5;
                    case 0x380033a: goto L_6;
                    default:
                        if (((ctx.R3 & 0xFFFFFFFE) - 0x38002f6) < 80) throw Recomp.JumpError("FUN_038002F4", 0x3800344, ctx.R3);
                        uint jump_ret_addr = ctx.R14;  // BL instruction will overwrite LR, save it
                        Recomp.IndirectJump(ctx, ctx.R3);
                        Recomp.TailJump(ctx, jump_ret_addr, return_addr);
                        break;
                }
            } while (false);
            // CPSR bit 5 is taken from bit 0 of the popped address in R3.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (ctx.R3 & 0x1) << 5, 0xFF);
        }

    }

}
