/*
 * Two routines that act on an object whose address arrives in R0, both running on an emulated
 * register context. Each pushes R4–R6 and the return address onto the emulated stack, charges
 * fetch, load and branch cycles to Scheduler.Cycles, calls other emulated routines, then pops and
 * returns through the saved address. FUN_020BEBDC gets three words from FUN_0202CBC0 in a 24-byte
 * stack frame and stores parts of them, with its R2 argument, into the object. It then derives a
 * signed difference, which sets or clears bit 0 of the halfword at offset 0x48; only while that
 * bit is clear can the word at offset 0x50 be refreshed. FUN_020BEC78 calls FUN_020BE9D0 and
 * FUN_020BED24, then writes fixed words, zeros and a block call into the object, rewrites flag
 * bits in the word at offset 0x100, and returns the object in R0. Both use the Recomp unwinding
 * and resume calls, so a call site can be left early and re-entered at the label just after it.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object in R0, a value in R1 that is passed on to FUN_0202CBC0, and a value in
        /// R2 that is kept in R4 and stored at object offset 0x58.
        /// </summary>
        public static void FUN_020BEBDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020bebdcu);
            // REG_T0 is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to tell a plain return from a jump
            // elsewhere.
            uint REG_T0 = ctx.R14 & ~1u;
            // On re-entry with a pending resume, control jumps straight to the label after the
            // matching call or branch. The cycle charge, the stack push and the frame setup are
            // skipped, so this relies on the emulated stack and registers already holding the
            // state saved at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bebf4u)) goto L_020bebf4;
                if (Recomp.TakePendingResume(0x020bec20u)) goto L_020bec20;
                if (Recomp.TakePendingResume(0x020bec4eu)) goto L_020bec4e;
                if (Recomp.TakePendingResume(0x020bec60u)) goto L_020bec60;
                if (Recomp.TakePendingResume(0x020bec6eu)) goto L_020bec6e;
            }
            // Charges the fetch cost of the entry block. Once the cycle count has reached the next
            // event, pending scheduler events run before any register or memory change.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bebc0, 2, true) + CPUTiming.FetchCycles(0x020bebe0, 10, true);
            Recomp.NoteBlock(ctx, 0x020bebdc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020bebdc);
            /* stm r13!, {...} */
            {
                // Pushes R4, R5, R6 and R14 as a descending stack: the lowest address gets R4, the
                // return address sits 12 bytes above it, and R13 ends 16 bytes lower.
                uint _base = ctx.R13;
                uint _addr = _base - (4u * 4u);
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4u, ctx.R5);
                Memory.Write32(_addr + 8u, ctx.R6);
                Memory.Write32(_addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = _base - (4u * 4u);
            }
            // Reserves a 24-byte local frame. SP+0..8 is handed to the callee and read back
            // afterwards. SP+12..20 gets a copy of those words, and SP+16 is later overwritten
            // with the difference whose address goes to FUN_02027388.
            ctx.R13 = ctx.R13 - 24;
            // R5 keeps the object and R4 keeps the R2 argument across both calls. This relies on
            // the callees keeping R4–R6 intact, as this routine does by pushing them.
            ctx.R5 = ctx.R0;
            ctx.R3 = ctx.R1;
            ctx.R6 = ctx.R13;
            ctx.R1 = ctx.R5;
            ctx.R4 = ctx.R2;
            ctx.R0 = ctx.R6;
            // The call receives R0 = frame base, R1 = object + 0x4c and R2 = the caller's R1,
            // routed through R3.
            ctx.R1 = ctx.R1 + 0x4c;
            {
                uint _lhs = ctx.R3;
                uint _rhs = 0;
                uint _res = _lhs + _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R2 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbc0, true);
            // The return address has bit 0 set so that a return lands in Thumb state. The same
            // address without that bit names the resume label.
            ctx.R14 = 0x020bebf5;
            Recomp.PushActiveCall(0x020bebf4);
            Funcs.FUN_0202CBC0(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site can't take the resume, the routine returns
            // at once, leaving its frame and pushed registers on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bebf4)) return;
        L_020bebf4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bebe0, 6, true) + CPUTiming.FetchCycles(0x020bec00, 11, true);
            /* load_multiple: ldm base_reg=r6 (writeback load) */
            {
                // Reads the words at SP+0 and SP+4 and advances R6 to SP+8, so the following word
                // load picks up the third word.
                uint _base = ctx.R6;
                uint _addr = _base;
                ctx.R0 = Memory.Read32(_addr + 0);
                ctx.R1 = Memory.Read32(_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false);
                ctx.R6 = _base + (4u * 2u);
            }
            /* add r2, r13, #0xc */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R13;
                uint _rhs = 0xc;
                uint _res = _lhs + _rhs;
                ctx.R2 = _res;
            }
            /* stm r2!, {...} */
            {
                // Copies those two words to SP+12 and SP+16 and leaves R2 at SP+20 for the third
                // word, so the frame holds the three words twice.
                uint _base = ctx.R2;
                uint _addr = _base;
                Memory.Write32(_addr, ctx.R0);
                Memory.Write32(_addr + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true);
                ctx.R2 = _base + (4u * 2u);
            }
            ctx.R0 = Loads.Word(ctx.R6);
            Memory.Write32(ctx.R2, ctx.R0);
            // Stores the R2 argument at offset 0x58, the first word at 0x4c and the third word at
            // 0x54. The middle word is not stored in the object.
            Memory.Write32(ctx.R5 + 0x58, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write32(ctx.R5 + 0x4c, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R5 + 0x54, ctx.R0);
            // The R2 argument minus the word at offset 0x50, in wrapping 32-bit arithmetic,
            // replaces the copied middle word at SP+16. Example: 1000 minus 4000 gives 0xFFFFF448,
            // which the signed compare below reads as -3000.
            ctx.R0 = Loads.Word(ctx.R5 + 0x50);
            /* sub r1, r4, r0 */
            ctx.R1 = ctx.R4 - ctx.R0;
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            // Shifting left by 29 moves bit 2 of the halfword at offset 0x1e (30) into bit 31.
            // When that bit is clear, the compare is skipped and control goes to the bit-0 test at
            // offset 0x48.
            ctx.R0 = Loads.Halfword(ctx.R5 + 30);
            /* LSL; writes: Z */
            ctx.R0 <<= 29;
            ctx.Z = (ctx.R0 >> 31) == 0u;
            ctx.R0 >>= 31;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bec4e, true);
                goto L_020bec4e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec00, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bec74);
            // Signed test of the difference against -2048 (0xFFFFF800). The branch tests N != V,
            // signed less-than, so only N and V are computed. R2 stays 1 for -3000 and becomes 0
            // for -2048 or anything larger.
            ctx.R0 = 0xfffff800;
            /* mov r2, #1 */
            ctx.R2 = 1;
            /* cmp r1, r0 */
            {
                uint _lhs = ctx.R1;
                uint _rhs = ctx.R0;
                uint _res = _lhs - _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) & 0x80000000u) != 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bec20, true);
                goto L_020bec20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec00, 1, true);
            /* mov r2, #0 */
            ctx.R2 = 0;
        // Both outcomes of the compare join here with R2 as 0 or 1. Bit 0 of the halfword at
        // offset 0x48 is set to R2's low bit, and every other bit is kept.
        L_020bec20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec20, 16, true) + CPUTiming.FetchCycles(0x020bec40, 1, true);
            /* add r0, r5, #0x48 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0x48;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            ctx.R1 = Loads.Halfword(ctx.R0);
            /* mov r0, #1 */
            ctx.R0 = 1;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #1 */
            ctx.R0 = 1;
            /* and r0, r2 */
            ctx.R0 = ctx.R0 & ctx.R2;
            /* orr r1, r0 */
            ctx.R1 = ctx.R1 | ctx.R0;
            /* add r0, r5, #0x48 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0x48;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            /* add r0, r5, #0x48 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0x48;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            // Reads the halfword back and tests the bit just written. When it is set, bit 2 of the
            // halfword at 0x1e is cleared and the word at 0x5c is zeroed, so a later call finds
            // bit 2 clear and skips the compare unless it has been set again.
            ctx.R0 = Loads.Halfword(ctx.R0);
            /* LSL; writes: Z */
            ctx.R0 <<= 31;
            ctx.Z = (ctx.R0 >> 31) == 0u;
            ctx.R0 >>= 31;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bec4e, true);
                goto L_020bec4e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec40, 6, true);
            /* ldrh r1, [r5, #0x1e] */
            ctx.R1 = Loads.Halfword(ctx.R5 + 30);
            /* mov r0, #4 */
            ctx.R0 = 4;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #0 */
            ctx.R0 = 0;
            /* strh r1, [r5, #0x1e] */
            Memory.Write16(ctx.R5 + 30, (ushort)ctx.R1);
            /* str r0, [r5, #0x5c] */
            Memory.Write32(ctx.R5 + 0x5c, ctx.R0);
        // All three paths meet here, and the update below runs only when bit 0 at offset 0x48 is
        // clear. So after the branch above sets that bit, control goes straight to the epilogue;
        // only Z drives this branch.
        L_020bec4e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec40, 6, true);
            /* add r0, r5, #0x48 */
            {
                uint _lhs = ctx.R5;
                uint _rhs = 0x48;
                uint _res = _lhs + _rhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }
            ctx.R0 = Loads.Halfword(ctx.R0);
            /* LSL; writes: N, Z, C */
            ctx.R0 <<= 31;
            ctx.N = ((int)(ctx.R0 >> 31)) < 0;
            ctx.Z = (ctx.R0 >> 31) == 0u;
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            ctx.R0 >>= 31;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bec6e, true);
                goto L_020bec6e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec40, 3, true);
            // Passes the address of the difference at SP+16, not its value. The R0 result is then
            // compared with 2048, built as 2 << 10.
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027388, true);
            ctx.R14 = 0x020bec61;
            Recomp.PushActiveCall(0x020bec60);
            Funcs.FUN_02027388(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bec60)) return;
        L_020bec60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec60, 4, true);
            /* mov r1, #2 */
            ctx.R1 = 2;
            /* LSL */
            ctx.R1 <<= 10;
            /* cmp r0, r1 */
            {
                uint _lhs = ctx.R0;
                uint _rhs = ctx.R1;
                uint _res = _lhs - _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _lhs >= _rhs;
                ctx.V = (((_lhs ^ _rhs) & (_lhs ^ _res)) & 0x80000000u) != 0;
            }
            // A result of 2048 or more, signed, skips the update. For 2047 or any negative result,
            // offset 0x50 becomes the R2 argument plus the word at offset 0x64, wrapping on
            // overflow. Example: argument 1000 with 16 at 0x64 stores 1016.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bec6e, true);
                goto L_020bec6e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec60, 3, true);
            /* ldr r0, [r5, #0x64] */
            ctx.R0 = Loads.Word(ctx.R5 + 0x64);
            /* add r0, r4, r0 */
            /* WRITES_PC: no */
            {
                uint _lhs = ctx.R4;
                uint _rhs = ctx.R0;
                uint _res = _lhs + _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }
            /* str r0, [r5, #0x50] */
            Memory.Write32(ctx.R5 + 0x50, ctx.R0);
        // Drops the 24-byte frame and pops R4–R6 and the saved return address into _t, which
        // restores R13 to its value at entry.
        L_020bec6e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bec60, 2, true);
            /* add r13, r13, #0x18 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R13;
                uint _rhs = 0x18;
                uint _res = _lhs + _rhs;
                ctx.R13 = _res;
            }
            /* load_multiple: ldm base_reg=r13 (writeback load) */
            uint _t;
            {
                uint _base = ctx.R13;
                uint _addr = _base;
                ctx.R4 = Memory.Read32(_addr + 0);
                ctx.R5 = Memory.Read32(_addr + 4);
                ctx.R6 = Memory.Read32(_addr + 8);
                _t = Memory.Read32(_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _base + (4u * 4u);
                /* writes: T */ Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                // If the popped address, Thumb bit cleared, differs from the entry return address,
                // it is first matched against labels in this routine. Any other address within the
                // routine's own span raises a JumpError, and one outside it goes through
                // IndirectJump and then TailJump toward the caller's R14.
                if ((_t & ~1u) != REG_T0)
                {
                    switch (_t & ~1u)
                    {
                        case 0x020bec20: goto L_020bec20;
                        case 0x020bec4e: goto L_020bec4e;
                        case 0x020bec6e: goto L_020bec6e;
                    }
                    // The span runs from 0x020bebde up to, but not including, 0x020bebde + 154 =
                    // 0x020bec78, the entry of the next routine. The subtraction wraps, so
                    // addresses below the start become huge and fail the test.
                    if ((_t & ~1u) - 0x020bebdeu < 154u) throw Recomp.JumpError("FUN_020BEBDC", 0x020bec70, _t);
                    var __returnPC = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, __returnPC, REG_T0);
                }
            }
            // CPSR bit 5 is the Thumb state bit. This copies bit 0 of the return address into it
            // and keeps every other bit.
            ctx.WriteCPSR(ctx.CPSR & (~32u) | ((_t & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes the object in R0 and returns the same pointer in R0. R4 is set to 0 partway
        /// through and serves as the zero stored at several offsets.
        /// </summary>
        public static void FUN_020BEC78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020bec78u);
            uint REG_T0 = ctx.R14 & ~1u;
            // The only resume points are the three call return sites; the body has no other branch
            // targets.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bec84u)) goto L_020bec84;
                if (Recomp.TakePendingResume(0x020bec8cu)) goto L_020bec8c;
                if (Recomp.TakePendingResume(0x020becc6u)) goto L_020becc6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec60, 4, true) + CPUTiming.FetchCycles(0x020bec80, 2, true);
            Recomp.NoteBlock(ctx, 0x020bec78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020bec78);
            /* stm r13!, {...} */
            {
                uint _base = ctx.R13;
                uint _addr = _base - (4u * 4u);
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4u, ctx.R5);
                Memory.Write32(_addr + 8u, ctx.R6);
                Memory.Write32(_addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = _base - (4u * 4u);
            }
            // R5 holds the object for the rest of the routine. FUN_020BE9D0 gets R0 = object and
            // R1 = object + 0x74.
            ctx.R5 = ctx.R0;
            ctx.R1 = ctx.R5;
            /* add r1, #0x74 */
            {
                uint _lhs = ctx.R1;
                uint _rhs = 0x74;
                uint _res = _lhs + _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R1 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020be9d0, true);
            ctx.R14 = 0x020bec85;
            Recomp.PushActiveCall(0x020bec84);
            Funcs.FUN_020BE9D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bec84)) return;
        L_020bec84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec80, 4, true);
            /* add r0, r5, #0x44 */
            {
                // FUN_020BED24 gets R0 = object + 0x44.
                uint _lhs = ctx.R5;
                uint _rhs = 0x44;
                uint _res = _lhs + _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bed24, true);
            ctx.R14 = 0x020bec8d;
            Recomp.PushActiveCall(0x020bec8c);
            Funcs.FUN_020BED24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bec8c)) return;
        L_020bec8c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bec80, 10, true) + CPUTiming.FetchCycles(0x020beca0, 16, true) + CPUTiming.FetchCycles(0x020becc0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed0c);
            // Stores three fixed words at offsets 0, 0x44 and 0x94 of the object. The store at
            // 0x44 comes after the call that was given object + 0x44.
            ctx.R0 = 0x0210cb7c;
            /* mov r6, #1 */
            ctx.R6 = 1;
            /* str r0, [r5] */
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed10);
            ctx.R0 = 0x0210cbc0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed14);
            ctx.R1 = 0x0210cbec;
            /* str r0, [r5, #0x44] */
            Memory.Write32(ctx.R5 + 0x44, ctx.R0);
            /* add r0, r5, #0x94 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0x94;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            /* str r1, [r0] */
            Memory.Write32(ctx.R0, ctx.R1);
            /* add r0, r5, #0xfc */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0xfc;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            /* mov r4, #0 */
            ctx.R4 = 0;
            /* str r4, [r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            /* add r0, r5, #0xf8 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R5;
                uint _rhs = 0xf8;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            // Offset 0xfc gets 0, and offset 0xf8 gets R4 - 1, which wraps to 0xFFFFFFFF.
            ctx.R1 = ctx.R4 - 1;
            /* str r1, [r0] */
            Memory.Write32(ctx.R0, ctx.R1);
            /* LSL */
            ctx.R6 <<= 8;
            /* ldr r1, [r5, r6] */
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
            // R6 now holds 1 << 8 = 0x100 and stays the offset of the flag word used twice. The
            // mask 0xFFFF87FF clears bits 11 through 14 of that word and keeps the rest.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed18);
            ctx.R0 = 0xffff87ff;
            /* mov r2, #0x28 */
            ctx.R2 = 0x28;
            /* and r0, r1 */
            ctx.R0 = ctx.R0 & ctx.R1;
            /* str r0, [r5, r6] */
            Memory.Write32(ctx.R5 + ctx.R6, ctx.R0);
            /* add r0, r6, #4 */
            {
                /* WRITES_PC: no */
                uint _lhs = ctx.R6;
                uint _rhs = 0x4;
                uint _res = _lhs + _rhs;
                ctx.R0 = _res;
            }
            /* add r0, r5, r0 */
            {
                // R0 becomes object + 0x104, the word just past that flag word.
                uint _lhs = ctx.R5;
                uint _rhs = ctx.R0;
                uint _res = _lhs + _rhs;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }
            /* mov r1, #0; writes: N, Z */
            ctx.R1 = 0;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            /* str r4, [r5, #0x3c] */
            Memory.Write32(ctx.R5 + 0x3c, ctx.R4);
            // FUN_01FF98E8 is called with R0 = object + 0x104, R1 = 0 and R2 = 0x28 (40). Offset
            // 0x3c was zeroed just before, and this call charges a flat 2 cycles.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020becc7;
            Recomp.PushActiveCall(0x020becc6);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020becc6)) return;
        L_020becc6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020becc0, 13, true) + CPUTiming.FetchCycles(0x020bece0, 16, true) + CPUTiming.FetchCycles(0x020bed00, 5, true);
            // After the call, zeroes offsets 0xe0 and 0xdc and re-reads the word at 0x100, so any
            // change the callee made to it survives except for the bits rewritten below.
            ctx.R0 = ctx.R5;
            /* add r0, #0xe0 */
            ctx.R0 = ctx.R0 + 0xe0;
            /* str r4, [r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            ctx.R0 = ctx.R5;
            /* add r0, #0xdc */
            ctx.R0 = ctx.R0 + 0xdc;
            /* str r4, [r0] */
            Memory.Write32(ctx.R0, ctx.R4);
            /* ldr r1, [r5, r6] */
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R6);
            /* mov r0, #2 */
            ctx.R0 = 2;
            /* orr r1, r0 */
            ctx.R1 = ctx.R1 | ctx.R0;
            /* mov r0, #1 */
            ctx.R0 = 1;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #1 */
            ctx.R0 = 1;
            /* orr r1, r0 */
            ctx.R1 = ctx.R1 | ctx.R0;
            /* mov r0, #4 */
            ctx.R0 = 4;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #8 */
            ctx.R0 = 8;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #0x10 */
            ctx.R0 = 0x10;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            // So far the chain has set bits 1 and 0 and cleared bits 2, 3 and 4. The mask
            // 0xFFFFFEFF clears bit 8, then bit 5 is set and bits 6 and 7 are cleared.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed1c);
            ctx.R0 = 0xfffffeff;
            /* and r1, r0 */
            ctx.R1 = ctx.R1 & ctx.R0;
            /* mov r0, #0x20 */
            ctx.R0 = 0x20;
            /* orr r1, r0 */
            ctx.R1 = ctx.R1 | ctx.R0;
            /* mov r0, #0x40 */
            ctx.R0 = 0x40;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            /* mov r0, #0x80 */
            ctx.R0 = 0x80;
            /* bic r1, r0 */
            ctx.R1 = ctx.R1 & ~(ctx.R0);
            // 0xFFFF7FFF clears bit 15, and the arithmetic shift of that mask by 5 gives
            // 0xFFFFFBFF, which clears bit 10. Net effect: bits 0, 1 and 5 set; bits 2–4, 6–8, 10
            // and 15 cleared. Example: 0xFFFFFFFF becomes 0xFFFF7A23.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bed20);
            ctx.R0 = 0xffff7fff;
            /* and r1, r0 */
            ctx.R1 = ctx.R1 & ctx.R0;
            /* asr r0, r0, #5 */
            ctx.R0 = (uint)((int)ctx.R0 >> 5);
            /* and r0, r1 */
            ctx.R0 = ctx.R0 & ctx.R1;
            /* str r0, [r5, r6] */
            Memory.Write32(ctx.R5 + ctx.R6, ctx.R0);
            /* add r0, r5, #0 */
            /* WRITES_PC: no */
            {
                // Adding zero copies the object pointer into R0 as the return value.
                uint _lhs = ctx.R5;
                uint _rhs = 0;
                uint _res = _lhs + _rhs;
                ctx.N = ((int)_res) < 0;
                ctx.Z = _res == 0;
                ctx.C = _res < _lhs;
                ctx.V = (((_lhs ^ _res) & (_rhs ^ _res)) & 0x80000000u) != 0;
                ctx.R0 = _res;
            }
            /* load_multiple: ldm base_reg=r13 (writeback load) */
            uint _t;
            {
                uint _base = ctx.R13;
                uint _addr = _base;
                ctx.R4 = Memory.Read32(_addr + 0);
                ctx.R5 = Memory.Read32(_addr + 4);
                ctx.R6 = Memory.Read32(_addr + 8);
                _t = Memory.Read32(_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _base + (4u * 4u);
                /* writes: T */ Scheduler.Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0);
                if ((_t & ~1u) != REG_T0)
                {
                    // The span is 0x020bec7a + 170 = 0x020bed24, the entry of FUN_020BED24. This
                    // routine has no labels to match, so any popped address inside that span
                    // raises a JumpError.
                    if ((_t & ~1u) - 0x020bec7au < 170u) throw Recomp.JumpError("FUN_020BEC78", 0x020bed08, _t);
                    var __returnPC = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, __returnPC, REG_T0);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & (~32u) | ((_t & 1u) << 5), 0xFF);
        }
    }
}
