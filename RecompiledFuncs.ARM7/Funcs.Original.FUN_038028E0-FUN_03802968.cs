/*
 * Writes a sequence of halfwords to two memory locations whose addresses come from the literal
 * words at 0x03802988 and 0x0380298C, working on the ARM7 register context. FUN_038028E0 first
 * limits the byte count in R1 so that the range R0..R0+R1-1 stays inside one 256-byte block. It
 * then writes a command halfword and the value 2, followed by bits 16–23, 8–15 and 0–7 of R0, and
 * then all but the last byte of the buffer at R2; before each write it polls bit 7 of a halfword
 * until that bit clears. The last byte goes in R0 to FUN_0380263C, after which the saved registers
 * are popped and control returns through the popped link value. static_1_0380295C and FUN_03802968
 * enter the same sequence part way, at the byte loop and at its bounds check, and need the stack
 * frame and registers already set as FUN_038028E0 leaves them.
 */
#pragma warning disable CS8983

using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;
using static System.Math;

namespace RecompiledFuncs.ARM7;
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 = start value, R1 = byte count, R2 = buffer address and R14 = return
            /// address, and returns by popping that address back off the stack rather than by using
            /// R14 directly.
            /// </summary>
            public static void FUN_038028E0(RecompContext ctx)
            {
                NoteEntry(0x038028E0);
                // The caller's return address with the Thumb bit cleared; the exit jump compares
                // against it so an ordinary return skips the block-address switch.
                uint target = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending, control re-enters at the first listed block address that
                // TakePendingResume accepts, skipping the prologue, so the stack frame and
                // registers must already be in the state that block expects.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x03802902u)) goto block_0x03802902;
                    if (TakePendingResume(0x03802922u)) goto block_0x03802922;
                    if (TakePendingResume(0x0380293Cu)) goto block_0x0380293C;
                    if (TakePendingResume(0x0380295Cu)) goto block_0x0380295C;
                    if (TakePendingResume(0x03802968u)) goto block_0x03802968;
                    if (TakePendingResume(0x03802970u)) goto block_0x03802970;
                    if (TakePendingResume(0x03802982u)) goto block_0x03802982;
                }
                Cycles += 8;
                NoteBlock(ctx, 0x038028E0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x038028E0);
                // Pushes R1–R7 and R14 as eight consecutive words below SP, with R1 at the lowest
                // address, then lowers SP by 32; the pop at exit reads them back in the same
                // order.
                uint addr_0x380292C = ctx.R13;
                uint addr_0x380292C_ = addr_0x380292C - 32;
                Write32(addr_0x380292C_, ctx.R1);
                Write32(addr_0x380292C_ + 4, ctx.R2);
                Write32(addr_0x380292C_ + 8, ctx.R3);
                Write32(addr_0x380292C_ + 12, ctx.R4);
                Write32(addr_0x380292C_ + 16, ctx.R5);
                Write32(addr_0x380292C_ + 20, ctx.R6);
                Write32(addr_0x380292C_ + 24, ctx.R7);
                Write32(addr_0x380292C_ + 28, ctx.R14);
                // The eight stores are consecutive, so the discount that
                // CPUTiming.SequentialSaving reports is taken back off Cycles.
                Cycles -= CPUTiming.SequentialSaving(addr_0x380292C_, 8);
                ctx.R13 = addr_0x380292C - 32;
                // R5 keeps the buffer address for the rest of the sequence because R2 is reused as
                // scratch and later as the loop index.
                ctx.R5 = ctx.R2;
                // Compares the count with 1, setting all four flags as a subtract would; C clear
                // means R1 was 0, so nothing is written and control goes straight to the pop and
                // return.
                uint _op29 = ctx.R1;
                uint Rn30 = 1;
                uint _result27 = _op29 - Rn30;
                ctx.N = (int)_result27 < 0;
                ctx.Z = _result27 == 0;
                ctx.C = _op29 >= Rn30;
                ctx.V = ((int)((_op29 ^ Rn30) & (_op29 ^ _result27)) < 0);
                if (!ctx.C)
                {
                    Cycles += 4;
                    goto block_0x03802982;
                }
                Cycles += 12;
                // R3 = block number (value >> 8) of the last byte in the range and R2 = block
                // number of the first; the clamp below only runs when the last byte lies in a
                // later 256-byte block.
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R2 = ctx.R2 - 1;
                ctx.R3 = ctx.R2 >>> 8;
                ctx.R2 = ctx.R0 >>> 8;
                uint _op31 = ctx.R3;
                uint Rn32 = ctx.R2;
                uint _result25 = _op31 - Rn32;
                ctx.Z = _result25 == 0;
                ctx.C = _op31 >= Rn32;
                if (!ctx.C || ctx.Z)
                {
                    Cycles += 4;
                }
                else
                {
                    Cycles += 14;
                    // Clamps R1 to the bytes left in the current block, 256 minus the low byte of
                    // R0. For example, R0 = 0x12F0 and R1 = 0x20 give a last byte of 0x130F in
                    // block 0x13 against block 0x12, so R1 becomes 256 - 0xF0 = 0x10. The 16-bit
                    // mask leaves the result, always 1 to 256, unchanged.
                    ctx.R1 = ctx.R0 << 24;
                    ctx.R2 = ctx.R1 >>> 24;
                    ctx.R1 = 1;
                    ctx.R1 = ctx.R1 << 8;
                    ctx.R1 = ctx.R1 - ctx.R2;
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R1 = ctx.R1 >>> 16;
                }
block_0x03802902:
                Cycles += 34;
                ctx.R2 = 0xFF;
                ctx.R2 = ctx.R2 << 16;
                ctx.R3 = ctx.R0;
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = ctx.R2 >>> 8;
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R4 = ctx.R3 >>> 16;
                ctx.R3 = ctx.R13;
                ctx.R0 = ctx.R0 << 24;
                Write16(ctx.R3, (ushort)(ctx.R4));
                ctx.R2 = ctx.R2 >>> 8;
                Write16(ctx.R3 + 2, (ushort)(ctx.R2));
                ctx.R0 = ctx.R0 >>> 24;
                Write16(ctx.R3 + 4, (ushort)(ctx.R0));
                // R3 = halfword address read from the literal word at 0x03802988, and R0 = 0x80,
                // the bit the next block polls.
                ctx.R3 = Word(0x03802988);
                ctx.R0 = 128;
block_0x03802922:
                Cycles += 8;
                NoteBlock(ctx, 0x03802922);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x03802922);
                // Spins until bit 7 of the halfword at R3 reads clear; each pass charges its
                // cycles again and repeats the event check above.
                ctx.R2 = Halfword(ctx.R3);
                uint _and33 = ctx.R2 & ctx.R0;
                ctx.Z = _and33 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x03802922;
                }
                Cycles += 22;
                // Writes 137 << 8 = 0x8900 to the polled halfword, then 2 to the halfword whose
                // address is in the literal word at 0x0380298C; R2 = that address minus 2 is
                // polled before each of the next three writes.
                ctx.R0 = 137;
                ctx.R0 = ctx.R0 << 8;
                Write16(ctx.R3, (ushort)(ctx.R0));
                ctx.R3 = Word(0x0380298C);
                ctx.R0 = 2;
                Write16(ctx.R3, (ushort)(ctx.R0));
                // R4 indexes the three halfwords stored on the stack, R0 points at them, and R7
                // holds the 0x80 mask.
                ctx.R4 = 0;
                ctx.R0 = ctx.R13;
                ctx.R2 = ctx.R3 - 2;
                ctx.R7 = 128;
block_0x0380293C:
                Cycles += 8;
                NoteBlock(ctx, 0x0380293C);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0380293C);
                // Waits for bit 7 at R2 to clear, then writes the low byte of stack halfword R4 to
                // R3; R4 runs 0, 1, 2, so the bytes go out as bits 16–23, 8–15 and then 0–7 of the
                // starting R0.
                ctx.R6 = Halfword(ctx.R2);
                uint _and34 = ctx.R6 & ctx.R7;
                ctx.Z = _and34 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x0380293C;
                }
                Cycles += 18;
                ctx.R6 = ctx.R4 << 1;
                ctx.R6 = Halfword(ctx.R0 + ctx.R6);
                ctx.R4 = ctx.R4 + 1;
                ctx.R6 = ctx.R6 << 24;
                ctx.R6 = ctx.R6 >>> 24;
                Write16(ctx.R3, (ushort)(ctx.R6));
                // A signed R4 < 3 test (N differs from V) loops back for the next byte; after the
                // third write execution falls through.
                uint _op35 = ctx.R4;
                uint Rn36 = 3;
                uint _result23 = _op35 - Rn36;
                ctx.N = (int)_result23 < 0;
                ctx.V = ((int)((_op35 ^ Rn36) & (_op35 ^ _result23)) < 0);
                if (ctx.N != ctx.V)
                {
                    Cycles += 4;
                    goto block_0x0380293C;
                }
                Cycles += 12;
                // Sets up the data loop: R4 = the polled halfword address again, R2 = index from
                // 0, R0 = R1 - 1 as the limit, and R1 = 0x80. Only R1 - 1 bytes are written in the
                // loop, and the last one is handled separately below.
                ctx.R4 = Word(0x03802988);
                ctx.R0 = ctx.R1 - 1;
                ctx.R2 = 0;
                ctx.R1 = 128;
                Cycles += 4;
                goto block_0x03802968;

// Loop body: waits for bit 7 at R4 to clear, then writes buffer byte R5[R2] to the halfword at R4
// + 2 and advances R2.
block_0x0380295C:
                Cycles += 8;
                NoteBlock(ctx, 0x0380295C);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x0380295C);
                ctx.R3 = Halfword(ctx.R4);
                uint _and37 = ctx.R3 & ctx.R1;
                ctx.Z = _and37 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x0380295C;
                }
                Cycles += 8;
                ctx.R3 = Read8(ctx.R5 + ctx.R2);
                ctx.R2 = ctx.R2 + 1;
                Write16(ctx.R4 + 2, (ushort)(ctx.R3));
block_0x03802968:
                Cycles += 4;
                // A signed R2 < R0 test runs before the first pass and after each one; with R1 = 1
                // the limit is 0, so the body never runs and only the final byte is sent.
                uint _op38 = ctx.R2;
                uint Rn39 = ctx.R0;
                uint _result21 = _op38 - Rn39;
                ctx.N = (int)_result21 < 0;
                ctx.V = ((int)((_op38 ^ Rn39) & (_op38 ^ _result21)) < 0);
                if (ctx.N != ctx.V)
                {
                    Cycles += 4;
                    goto block_0x0380295C;
                }
                Cycles += 6;
                // Final step: wait again for bit 7 to clear, write 129 << 8 = 0x8100 to the polled
                // halfword, and load the last buffer byte R5[R2] into R0 as the argument for
                // FUN_0380263C.
                ctx.R3 = Word(0x03802988);
                ctx.R0 = 128;

block_0x03802970:
                Cycles += 8;
                NoteBlock(ctx, 0x03802970);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x03802970);
                ctx.R1 = Halfword(ctx.R3);
                uint _and20 = ctx.R1 & ctx.R0;
                ctx.Z = _and20 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x03802970;
                }
                Cycles += 14;
                ctx.R0 = 129;
                // The flags follow an ARM left shift by 8, where C is bit 24 of the unshifted
                // value; for 129 that bit is 0.
                uint _op17 = ctx.R0 << 8;
                ctx.N = ((int)_op17 < 0);
                ctx.Z = (_op17 == 0);
                ctx.C = (ctx.R0 & 0x01000000) != 0;
                ctx.R0 = _op17;
                Write16(ctx.R3, (ushort)(ctx.R0));
                ctx.R0 = Read8(ctx.R5 + ctx.R2);
                Cycles += 4;
                // The return address 0x03802983 has bit 0 set, marking the continuation at
                // 0x03802982 as Thumb code; PushActiveCall and PopActiveCall bracket the call with
                // that address.
                ctx.R14 = 0x03802983;
                Recomp.PushActiveCall(0x03802982);
                Funcs.FUN_0380263C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is still in progress after the callee, execution continues at
                // 0x03802982 only when TryResumeAt accepts it; otherwise this method returns at
                // once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x03802982)) return;
block_0x03802982:
                Cycles += 10;
                // Pops R1–R7 from the seven words at SP, then pops the saved R14 into R3, raising
                // SP by 32 in total and undoing the prologue.
                uint addr_0x38029BC = ctx.R13;
                uint addr_0x38029BC_ = addr_0x38029BC;
                ctx.R1 = Read32(addr_0x38029BC_);
                ctx.R2 = Read32(addr_0x38029BC_ + 4);
                ctx.R3 = Read32(addr_0x38029BC_ + 8);
                ctx.R4 = Read32(addr_0x38029BC_ + 12);
                ctx.R5 = Read32(addr_0x38029BC_ + 16);
                ctx.R6 = Read32(addr_0x38029BC_ + 20);
                ctx.R7 = Read32(addr_0x38029BC_ + 24);
                Cycles -= CPUTiming.SequentialSaving(addr_0x38029BC_, 7);
                ctx.R13 = addr_0x38029BC + 28;
                uint addr_0x38029BC_1 = ctx.R13;
                uint addr_0x38029BC_2 = addr_0x38029BC_1;
                ctx.R3 = Read32(addr_0x38029BC_2);
                ctx.R13 = addr_0x38029BC_1 + 4;
                uint R3Value = ctx.R3;
                // Bit 0 of the popped address marks a Thumb target, and JumpCycles charges the
                // branch accordingly.
                Cycles += CPUTiming.JumpCycles(R3Value, (R3Value & 0x00000001) != 0);
                // If the popped address equals the caller's return address, the method ends
                // normally. One of this method's block addresses continues at that block. Any
                // other address inside the method's range throws, and anything outside it runs
                // through IndirectJump followed by TailJump, using the R14 held just before the
                // jump.
                if ((R3Value & 0xFFFFFFFE) != target) switch (R3Value & 0xFFFFFFFE) {
                    case 0x03802902:
                        goto block_0x03802902;
                    case 0x03802922:
                        goto block_0x03802922;
                    case 0x0380293C:
                        goto block_0x0380293C;
                    case 0x0380295C:
                        goto block_0x0380295C;
                    case 0x03802968:
                        goto block_0x03802968;
                    case 0x03802970:
                        goto block_0x03802970;
                    case 0x03802982:
                        goto block_0x03802982;
                    default:
                        // Unsigned wraparound turns this into a single range test: only addresses
                        // 0x038028E2 through 0x03802987 (0x038028E2 + 166 - 1) throw JumpError.
                        if ((R3Value & 0xFFFFFFFE) - 0x038028E2u < 166u) throw JumpError("FUN_038028E0", 0x03802986, R3Value);
                        uint saved_r14_0 = ctx.R14;
                        IndirectJump(ctx, R3Value);
                        TailJump(ctx, saved_r14_0, target);
                        break;
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, as a BX
                // to that address would.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((R3Value & 1) << 5), 0xFF);
			}
            /// <summary>
            /// Enters at the data loop. It expects the frame pushed by FUN_038028E0 and R0 = limit,
            /// R1 = 0x80 mask, R2 = index, R4 = polled address and R5 = buffer.
            /// </summary>
            public static void static_1_0380295C(RecompContext ctx)
            {
                NoteEntry(0x0380295C);
                uint target = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x03802970u)) goto block_0x03802970;
                    if (TakePendingResume(0x03802982u)) goto block_0x03802982;
                }
                // Unlike the loop in FUN_038028E0, the bounds check here comes after each write,
                // so at least one byte is written before R2 is compared with R0.
                do
                {
                    Cycles += 8;
                    NoteBlock(ctx, 0x0380295C);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 0x0380295C);
                    ctx.R3 = Halfword(ctx.R4);
                    uint _and20 = ctx.R3 & ctx.R1;
                    ctx.Z = _and20 == 0;
                    if (!ctx.Z)
                    {
                        Cycles += 4;
                    }
                    else
                    {
                        Cycles += 12;
                        ctx.R3 = Read8(ctx.R5 + ctx.R2);
                        ctx.R2 = ctx.R2 + 1;
                        Write16(ctx.R4 + 2, (ushort)(ctx.R3));
                        uint _op21 = ctx.R2;
                        uint Rn22 = ctx.R0;
                        uint _result21 = _op21 - Rn22;
                        ctx.N = (int)_result21 < 0;
                        ctx.V = ((int)((_op21 ^ Rn22) & (_op21 ^ _result21)) < 0);
                        // A signed R2 >= R0 leaves the loop; otherwise the next pass polls bit 7
                        // again before writing.
                        if (ctx.N == ctx.V)
                        {
                            break;
                        }
                        Cycles += 4;
                    }
                }
                while (true);
                // From here the steps match the final-byte write, the call to FUN_0380263C, and
                // the pop and return in FUN_038028E0.
                Cycles += 6;
                ctx.R3 = Word(0x03802988);
                ctx.R0 = 128;
block_0x03802970:
                Cycles += 8;
                NoteBlock(ctx, 0x03802970);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x03802970);
                ctx.R1 = Halfword(ctx.R3);
                uint _and19 = ctx.R1 & ctx.R0;
                ctx.Z = _and19 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x03802970;
                }
                Cycles += 14;
                ctx.R0 = 129;
                uint _op21_ = ctx.R0 << 8;
                ctx.N = ((int)_op21_ < 0);
                ctx.Z = (_op21_ == 0);
                ctx.C = (ctx.R0 & 0x01000000) != 0;
                ctx.R0 = _op21_;
                Write16(ctx.R3, (ushort)(ctx.R0));
                ctx.R0 = Read8(ctx.R5 + ctx.R2);
                Cycles += 4;
                ctx.R14 = 0x03802983;
                Recomp.PushActiveCall(0x03802982);
                Funcs.FUN_0380263C(ctx);
                Recomp.PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03802982)) return;
block_0x03802982:
                Cycles += 10;
                uint addr_0x38029D2 = ctx.R13;
                uint addr_0x38029D2_ = addr_0x38029D2;
                ctx.R1 = Read32(addr_0x38029D2_);
                ctx.R2 = Read32(addr_0x38029D2_ + 4);
                ctx.R3 = Read32(addr_0x38029D2_ + 8);
                ctx.R4 = Read32(addr_0x38029D2_ + 12);
                ctx.R5 = Read32(addr_0x38029D2_ + 16);
                ctx.R6 = Read32(addr_0x38029D2_ + 20);
                ctx.R7 = Read32(addr_0x38029D2_ + 24);
                Cycles -= CPUTiming.SequentialSaving(addr_0x38029D2_, 7);
                ctx.R13 = addr_0x38029D2 + 28;
                uint addr_0x38029D2_1 = ctx.R13;
                uint addr_0x38029D2_2 = addr_0x38029D2_1;
                ctx.R3 = Read32(addr_0x38029D2_2);
                ctx.R13 = addr_0x38029D2_1 + 4;
                uint R3Value = ctx.R3;
                Cycles += CPUTiming.JumpCycles(R3Value, (R3Value & 0x00000001) != 0);
                // Only 0x03802970 is accepted as a block to continue at; any other address from
                // 0x0380295E through 0x03802987 throws JumpError.
                if ((R3Value & 0xFFFFFFFE) != target) switch (R3Value & 0xFFFFFFFE) {
                    case 0x03802970:
                        goto block_0x03802970;
                    default:
                        if ((R3Value & 0xFFFFFFFE) - 0x0380295Eu < 42u) throw JumpError("static_1_0380295C", 0x03802986, R3Value);
                        uint saved_r14_0 = ctx.R14;
                        IndirectJump(ctx, R3Value);
                        TailJump(ctx, saved_r14_0, target);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((R3Value & 1) << 5), 0xFF);
			}
            /// <summary>
            /// Enters at the data-loop bounds check, with the same stack frame and register setup
            /// that static_1_0380295C expects.
            /// </summary>
            public static void FUN_03802968(RecompContext ctx)
            {
                NoteEntry(0x03802968);
                uint target = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x03802970u)) goto block_0x03802970;
                    if (TakePendingResume(0x03802982u)) goto block_0x03802982;
                }
                Cycles += 4;
                NoteBlock(ctx, 0x03802968);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x03802968);
                uint _op17 = ctx.R2;
                uint Rn18 = ctx.R0;
                uint _result15 = _op17 - Rn18;
                ctx.N = (int)_result15 < 0;
                ctx.Z = _result15 == 0;
                ctx.C = _op17 >= Rn18;
                ctx.V = ((int)((_op17 ^ Rn18) & (_op17 ^ _result15)) < 0);
                // With R2 < R0 (signed), bytes remain, so the loop and everything after it run
                // inside static_1_0380295C; TailJump then continues from the R14 saved before that
                // call and this method's own return target.
                if (ctx.N != ctx.V)
                {
                    Cycles += 4;
                    var temp_r14 = ctx.R14;
                    Funcs.static_1_0380295C(ctx);
                    TailJump(ctx, temp_r14, target);
                    return;
                }
                // When no bytes remain, execution goes straight to the final-byte write and the
                // call to FUN_0380263C.
                Cycles += 6;
                ctx.R3 = Word(0x03802988);
                ctx.R0 = 128;
block_0x03802970:
                Cycles += 8;
                NoteBlock(ctx, 0x03802970);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x03802970);
                ctx.R1 = Halfword(ctx.R3);
                uint _and19 = ctx.R1 & ctx.R0;
                ctx.Z = _and19 == 0;
                if (!ctx.Z)
                {
                    Cycles += 4;
                    goto block_0x03802970;
                }
                Cycles += 14;
                ctx.R0 = 129;
                uint _op21 = ctx.R0 << 8;
                ctx.N = ((int)_op21 < 0);
                ctx.Z = (_op21 == 0);
                ctx.C = (ctx.R0 & 0x01000000) != 0;
                ctx.R0 = _op21;
                Write16(ctx.R3, (ushort)(ctx.R0));
                ctx.R0 = Read8(ctx.R5 + ctx.R2);
                Cycles += 4;
                ctx.R14 = 0x03802983;
                Recomp.PushActiveCall(0x03802982);
                Funcs.FUN_0380263C(ctx);
                Recomp.PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03802982)) return;
block_0x03802982:
                Cycles += 10;
                uint addr_0x38029D2 = ctx.R13;
                uint addr_0x38029D2_ = addr_0x38029D2;
                ctx.R1 = Read32(addr_0x38029D2_);
                ctx.R2 = Read32(addr_0x38029D2_ + 4);
                ctx.R3 = Read32(addr_0x38029D2_ + 8);
                ctx.R4 = Read32(addr_0x38029D2_ + 12);
                ctx.R5 = Read32(addr_0x38029D2_ + 16);
                ctx.R6 = Read32(addr_0x38029D2_ + 20);
                ctx.R7 = Read32(addr_0x38029D2_ + 24);
                Cycles -= CPUTiming.SequentialSaving(addr_0x38029D2_, 7);
                ctx.R13 = addr_0x38029D2 + 28;
                uint addr_0x38029D2_1 = ctx.R13;
                uint addr_0x38029D2_2 = addr_0x38029D2_1;
                ctx.R3 = Read32(addr_0x38029D2_2);
                ctx.R13 = addr_0x38029D2_1 + 4;
                uint R3Value = ctx.R3;
                Cycles += CPUTiming.JumpCycles(R3Value, (R3Value & 0x00000001) != 0);
                if ((R3Value & 0xFFFFFFFE) != target) switch (R3Value & 0xFFFFFFFE) {
                    case 0x03802970:
                        goto block_0x03802970;
                    default:
                        // The rejected range here is 0x0380296A through 0x03802987.
                        if ((R3Value & 0xFFFFFFFE) - 0x0380296Au < 30u) throw JumpError("FUN_03802968", 0x03802986, R3Value);
                        uint saved_r14_0 = ctx.R14;
                        IndirectJump(ctx, R3Value);
                        TailJump(ctx, saved_r14_0, target);
                        break;
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((R3Value & 1) << 5), 0xFF);
			}
        }
    }
