/*
 * Two routines that set up and then service a table of sixteen 0x54-byte records, emulating ARM7
 * Thumb code against the emulated Memory and register context. The first stamps each record with
 * its index, clears flag bits in its byte 3, and zeroes two words at a second literal-pool
 * address. The second reads a 5-bit flag field (bits 3–7 of byte 3) from each record, calls a
 * different routine for each set bit with the record index in R0 and record fields in R1–R3 and on
 * the stack, and then clears every record's field. Each block adds its cycle cost to
 * Scheduler.Cycles and runs HandleEvents once NextEvent is reached. A pending resume address lets
 * either routine re-enter at a block start or call return point without rerunning its prologue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks sixteen records of 0x54 bytes starting at the address held in literal word
            /// 0x37FF5B0. Record i gets byte 0 = i, and byte 3 loses bits 0 and 3–7 while keeping
            /// bits 1–2. For example, record 2 starts at base+0xA8.
            /// </summary>
            public static void FUN_037FF57C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37FF57Cu);
                uint ReturnAddress = ctx.R14 & ~1u;
                // The prologue is skipped only when the pending resume is for the loop block
                // 0x37FF588; a resume pending for any other address leaves the prologue in place.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x37FF588u))
                {
                    Scheduler.Cycles += 14;
                    Recomp.NoteBlock(ctx, 0x37FF57Cu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37FF57Cu); }
                    // Full-descending push of R4–R6 and LR: the lowest address receives R4, and
                    // the saved LR sits at the top so the epilogue can pop it as the branch
                    // target.
                    uint _inS0 = ctx.R13;
                    uint _push1 = _inS0 - 16;
                    Memory.Write32(_push1, ctx.R4);
                    Memory.Write32(_push1 + 4, ctx.R5);
                    Memory.Write32(_push1 + 8, ctx.R6);
                    Memory.Write32(_push1 + 12, ctx.R14);
                    // Four consecutive words were stored, so CPUTiming.SequentialSaving for that
                    // run is taken back off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_push1, 4);
                    
                    ctx.R13 = _inS0 - 16;
                    // Loop setup: R0 is the table base, R2 the record index, R3 the stride 0x54,
                    // and R4 and R5 the bit masks 0xF8 and 0x01 cleared from byte 3.
                    ctx.R0 = Loads.Word(0x37FF5B0u);
                    ctx.R2 = 0x0u;
                    ctx.R3 = 0x54u;
                    ctx.R4 = 0xF8u;
                    ctx.R5 = 0x1u;
                }
                
                L1:
                Scheduler.Cycles += 30;
                Recomp.NoteBlock(ctx, 0x37FF588u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37FF588u); }
                ctx.R6 = ctx.R2;
                // Multiply timing depends on the multiplier value in R6, so it is charged before
                // the product overwrites R6.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R6);
                {
                    // Record offset is index times 0x54; with R2 = 3 this gives 0xFC, so R1 = base
                    // + 0xFC.
                    uint _product2 = ctx.R3 * ctx.R6;
                    ctx.R6 = _product2;
                }
                ctx.R1 = ctx.R0 + ctx.R6;
                // Byte 0 of the record receives the low byte of its own index.
                Memory.Write8(ctx.R0 + ctx.R6, (byte)ctx.R2);
                // The index is bumped between the two read-modify-writes; R1 still holds the
                // record address, so the later accesses are unaffected.
                ctx.R6 = Memory.Read8(ctx.R1 + 3);
                ctx.R2 = ctx.R2 + 0x1u;
                // Clearing 0xF8 empties the 5-bit flag field that the second routine reads from
                // bits 3–7 of this byte.
                ctx.R6 = ctx.R6 & ~ctx.R4;
                Memory.Write8(ctx.R1 + 3, (byte)ctx.R6);
                // Bit 0 is cleared in a separate read-modify-write that re-reads the byte from
                // memory rather than reusing R6.
                ctx.R6 = Memory.Read8(ctx.R1 + 3);
                ctx.R6 = ctx.R6 & ~ctx.R5;
                Memory.Write8(ctx.R1 + 3, (byte)ctx.R6);
                {
                    // CMP R2,#16 flags. BLT takes N != V (signed less-than), so with R2 now
                    // running 1..16, records 0 through 15 are written and the loop ends once R2
                    // reaches 16.
                    uint _diff3 = ctx.R2 - 0x10u;
                    ctx.N = (int)_diff3 < 0; ctx.C = ctx.R2 >= 0x10u; ctx.V = (int)((ctx.R2 ^ 0x10u) & (ctx.R2 ^ _diff3)) < 0;
                }
                if (ctx.N != ctx.V) // BLT
                {
                    Scheduler.Cycles += 4;

                    goto L1;
                }
                else
                {
                    Scheduler.Cycles += 20;
                    // After the loop, R0 is the address held in literal word 0x37FF5B4; MOVS of 0
                    // sets Z and clears N before zero is stored.
                    ctx.R0 = Loads.Word(0x37FF5B4u);
                    {
                        uint _v4 = 0u;
                    ctx.N = (int)_v4 < 0; ctx.Z = _v4 == 0u;
                    ctx.R1 = _v4;
                    }
                    // The word at +4 is zeroed before the word at +0.
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    Memory.Write32(ctx.R0 + 0, ctx.R1);
                    {
                        // Restores R4–R6 from the three lowest saved slots and moves SP past them.
                        uint _inS5 = ctx.R13;
                        uint _pop6 = _inS5;
                        ctx.R4 = Memory.Read32(_pop6);
                        ctx.R5 = Memory.Read32(_pop6 + 4);
                        ctx.R6 = Memory.Read32(_pop6 + 8);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop6, 3);
                        ctx.R13 = _inS5 + 12;
                    }
                    {
                        // The saved LR is popped into R3, not R14, so it becomes the branch
                        // target, and SP is back at its entry value.
                        uint _inS7 = ctx.R13;
                        uint _pop8 = _inS7;
                        ctx.R3 = Memory.Read32(_pop8);
                        ctx.R13 = _inS7 + 4;
                    }
                    {
                        uint _jT9 = ctx.R3;
                    // Branch cost depends on the target and on whether its bit 0 (Thumb state) is
                    // set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(_jT9, (_jT9 & 1u) != 0u);
                    // The usual exit: the popped target equals the caller's return address, with
                    // bit 0 ignored on both sides.
                    if ((_jT9 & ~1u) == ReturnAddress) { goto L_return_700; }
                    // A target equal to the loop block re-enters the loop.
                    if ((_jT9 & ~1u) == 0x37FF588u) { goto L1; }
                    // Unsigned range test: any other target inside the body has no label here and
                    // raises JumpError. For example, 0x37FF590 − 0x37FF57E = 0x12 < 0x32 throws,
                    // while a target below 0x37FF57E wraps to a huge value and passes.
                    if ((_jT9 & ~1u) - 0x37FF57Eu < 0x32) { throw Recomp.JumpError("FUN_037FF57C", 0x37FF5AEu, _jT9); }
                    // Any outside target is taken with IndirectJump. R14 is captured first and
                    // then given to TailJump together with the expected return address.
                    uint _rL700 = ctx.R14;
                    Recomp.IndirectJump(ctx, _jT9);
                    Recomp.TailJump(ctx, _rL700, ReturnAddress);
                    }
                    goto L_return_700;
                }
                
                // On both exit paths the Thumb state is taken from bit 0 of R14, not from the
                // popped target in R3.
                L_return_700:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 0x1u) << 5, 0xFF);
            }

            /// <summary>
            /// Services sixteen 0x54-byte records based at the address in literal word 0x37FF6EC.
            /// The flag field is byte 3 shifted right by 3, so field bit 0 is byte bit 3. For
            /// example, byte 0x28 gives field 5, with bits 0 and 2 set.
            /// </summary>
            public static void FUN_037FF5B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x37FF5B8u);
                uint ReturnAddress = ctx.R14 & ~1u;
                // Each resumable address (block start or call return point) maps to its label, and
                // every one of them skips the prologue, so the registers and stack must already
                // hold the state from when that block was left.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x37FF5C2u)) { goto L0; }
                    if (Recomp.TakePendingResume(0x37FF5DEu)) { goto L1; }
                    if (Recomp.TakePendingResume(0x37FF5FAu)) { goto L2; }
                    if (Recomp.TakePendingResume(0x37FF608u)) { goto L3; }
                    if (Recomp.TakePendingResume(0x37FF634u)) { goto L4; }
                    if (Recomp.TakePendingResume(0x37FF636u)) { goto L5; }
                    if (Recomp.TakePendingResume(0x37FF652u)) { goto L6; }
                    if (Recomp.TakePendingResume(0x37FF654u)) { goto L7; }
                    if (Recomp.TakePendingResume(0x37FF66Cu)) { goto L8; }
                    if (Recomp.TakePendingResume(0x37FF66Eu)) { goto L9; }
                    if (Recomp.TakePendingResume(0x37FF67Cu)) { goto L10; }
                    if (Recomp.TakePendingResume(0x37FF696u)) { goto L11; }
                    if (Recomp.TakePendingResume(0x37FF6ACu)) { goto L12; }
                    if (Recomp.TakePendingResume(0x37FF6BAu)) { goto L13; }
                    if (Recomp.TakePendingResume(0x37FF6D8u)) { goto L14; }
                    if (Recomp.TakePendingResume(0x37FF6DEu)) { goto L15; }
                }
                Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x37FF5B8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37FF5B8u); }
                {
                    uint _inS0 = ctx.R13;
                    uint _push1 = _inS0 - 24;
                    Memory.Write32(_push1, ctx.R3);
                    Memory.Write32(_push1 + 4, ctx.R4);
                    Memory.Write32(_push1 + 8, ctx.R5);
                    Memory.Write32(_push1 + 12, ctx.R6);
                    Memory.Write32(_push1 + 16, ctx.R7);
                    Memory.Write32(_push1 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_push1, 6);

                    ctx.R13 = _inS0 - 24;
                }
                ctx.R13 = ctx.R13 - 0x18u;
                // R6 is the table base, R5 the record index, and R7 the 0x54 stride.
                ctx.R6 = Loads.Word(0x37FF6ECu);
                ctx.R5 = 0x0u;
                ctx.R7 = 0x54u;
                
                L0:
                Scheduler.Cycles += 16;
                Recomp.NoteBlock(ctx, 0x37FF5C2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37FF5C2u); }
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                {
                    uint _product10 = ctx.R7 * ctx.R0;
                    ctx.R0 = _product10;
                }
                // R4 and R5 are read again after each call below, so the loop depends on the
                // called routines leaving them intact.
                ctx.R4 = ctx.R6 + ctx.R0;
                ctx.R0 = Memory.Read8(ctx.R4 + 3);
                // Shift left 24 and then right 27 extracts byte bits 3–7 as a value 0..31. A zero
                // field skips the record entirely.
                ctx.R0 = ctx.R0 << 24;
                {
                    uint _v11 = ctx.R0 >> 27;
                    ctx.Z = _v11 == 0u;
                    ctx.R1 = _v11;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L12;
                }
                
                Scheduler.Cycles += 6;
                ctx.R0 = 0x2u;
                {
                    // Field bit 1 (0x2): calls FUN_037FF024 with the record index in R0 and 0 in
                    // R1.
                    uint _v12 = ctx.R0 & ctx.R1;
                    ctx.Z = _v12 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L1;
                }
                
                Scheduler.Cycles += 8;
                {
                    // ADDS R0,R5,#0 copies the index into R0 and sets C and V from the add, which
                    // is never an overflow with 0.
                    uint _a13 = ctx.R5;
                    uint _b14 = 0u;
                    uint _v15 = _a13 + _b14;
                    ctx.C = _v15 < _a13; ctx.V = (int)((_a13 ^ _v15) & (_b14 ^ _v15)) < 0;
                    ctx.R0 = _v15;
                }
                {
                    uint _v16 = 0u;
                    ctx.N = (int)_v16 < 0; ctx.Z = _v16 == 0u;
                    ctx.R1 = _v16;
                }
                Scheduler.Cycles += 4;
                // Return address with bit 0 set marks a Thumb return. PushActiveCall records the
                // call site for the duration of the call.
                ctx.R14 = 0x37FF5DFu;
                Recomp.PushActiveCall(0x37FF5DEu);
                Funcs.FUN_037FF024(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this return point, the routine
                // returns at once and passes the unwind outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF5DEu)) { return; }
                
                L1:
                Scheduler.Cycles += 14;
                // Byte 3 is read again because R1 was overwritten with the call argument 0.
                ctx.R0 = Memory.Read8(ctx.R4 + 3);
                ctx.R1 = 0x1u;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 27;
                {
                    uint _v17 = ctx.R1 & ctx.R0;
                    ctx.Z = _v17 == 0u;
                }
                // Field bit 0 clear goes to the bit 2–4 checks at L9. If it is set, the byte at +1
                // picks one of three calls, and each of them then goes straight to the next
                // record, so bits 2–4 are not acted on for that record.
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L9;
                }
                
                Scheduler.Cycles += 8;
                // Byte +1 selects the call: 0 goes to L2, 1 to L5, 2 to L7, and any other value
                // moves to the next record with no call.
                ctx.R0 = Memory.Read8(ctx.R4 + 1);
                {
                    uint _v18 = ctx.R0;
                    ctx.Z = _v18 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L2;
                }
                
                Scheduler.Cycles += 4;
                {
                    uint _v19 = ctx.R0 - 0x1u;
                    ctx.Z = _v19 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L5;
                }
                
                Scheduler.Cycles += 4;
                {
                    uint _v20 = ctx.R0 - 0x2u;
                    ctx.Z = _v20 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L7;
                }
                
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;

                goto L12;
                
                L2:
                Scheduler.Cycles += 14;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x39u;
                ctx.R0 = Memory.Read8(ctx.R0);
                // R3 becomes 1 when byte +0x39 is nonzero and 2 when it is zero.
                ctx.R3 = 0x1u;
                {
                    uint _v21 = ctx.R0;
                    ctx.Z = _v21 == 0u;
                }
                if (!ctx.Z) // BNE
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 2;
                    ctx.R3 = 0x2u;
                }
                
                L3:
                Scheduler.Cycles += 58;
                // Six stack arguments are built: [SP+0] halfword +0x3E, [SP+4] word +0x40, [SP+8]
                // low byte of halfword +0x24, [SP+12] that halfword shifted right by 8, [SP+16]
                // halfword +0x26, [SP+20] byte +0x23. For example, 0x1234 at +0x24 yields 0x34 and
                // 0x12.
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x24);
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x3E);
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R4 + 0x40);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R1 = ctx.R0 << 24;
                ctx.R1 = ctx.R1 >> 24;
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                {
                    uint _v22 = (uint)((int)ctx.R0 >> 8);
                    ctx.R0 = _v22;
                }
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x26);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x23u;
                ctx.R0 = Memory.Read8(ctx.R0);
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                // R1 takes word +0x44. R4 is advanced to record+0x38 to fetch R2; it no longer
                // points at the record start, but L0 recomputes it from R5.
                ctx.R1 = Loads.Word(ctx.R4 + 0x44);
                ctx.R4 = ctx.R4 + 0x38u;
                ctx.R2 = Memory.Read8(ctx.R4);
                {
                    uint _a23 = ctx.R5;
                    uint _b24 = 0u;
                    uint _v25 = _a23 + _b24;
                    // R0 = record index, with flags set from the add. R3 is still 1 or 2 from the
                    // mode-0 test.
                    ctx.N = (int)_v25 < 0; ctx.Z = _v25 == 0u; ctx.C = _v25 < _a23; ctx.V = (int)((_a23 ^ _v25) & (_b24 ^ _v25)) < 0;
                    ctx.R0 = _v25;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF635u;
                Recomp.PushActiveCall(0x37FF634u);
                Funcs.FUN_037FEEA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF634u)) { return; }
                
                L4:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;

                goto L12;
                
                L5:
                Scheduler.Cycles += 36;
                // Mode 1 arguments: R0 index, R1 word +0x44, R2 low byte of halfword +0x24, R3 its
                // upper part, [SP+0] halfword +0x26, [SP+4] byte +0x23.
                ctx.R3 = Loads.Halfword(ctx.R4 + 0x24);
                ctx.R0 = Loads.Halfword(ctx.R4 + 0x26);
                ctx.R2 = ctx.R3 << 24;
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x23u;
                ctx.R0 = Memory.Read8(ctx.R0);
                {
                    uint _v26 = ctx.R2 >> 24;
                    ctx.R2 = _v26;
                }
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R4 + 0x44);
                {
                    uint _a27 = ctx.R5;
                    uint _b28 = 0u;
                    uint _v29 = _a27 + _b28;
                    ctx.V = (int)((_a27 ^ _v29) & (_b28 ^ _v29)) < 0; ctx.R0 = _v29;
                    uint _v30 = (uint)((int)ctx.R3 >> 8);
                    // C receives bit 7, the last bit shifted out by an arithmetic shift right of
                    // 8.
                    ctx.N = (int)_v30 < 0; ctx.Z = _v30 == 0u; ctx.C = (ctx.R3 & 0x80u) != 0u;
                    ctx.R3 = _v30;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF653u;
                Recomp.PushActiveCall(0x37FF652u);
                Funcs.FUN_037FEF3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF652u)) { return; }
                
                L6:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;

                goto L12;
                
                L7:
                Scheduler.Cycles += 30;
                // Mode 2 arguments: R0 index, R1 low byte of halfword +0x24, R2 its upper part, R3
                // halfword +0x26, [SP+0] byte +0x23.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x23u;
                ctx.R2 = Loads.Halfword(ctx.R4 + 0x24);
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R1 = ctx.R2 << 24;
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R3 = Loads.Halfword(ctx.R4 + 0x26);
                {
                    uint _a31 = ctx.R5;
                    uint _b32 = 0u;
                    uint _v33 = _a31 + _b32;
                    ctx.V = (int)((_a31 ^ _v33) & (_b32 ^ _v33)) < 0; ctx.R0 = _v33;
                    {
                        uint _v34 = ctx.R1 >> 24;
                        ctx.R1 = _v34;
                    }
                    uint _v35 = (uint)((int)ctx.R2 >> 8);
                    ctx.N = (int)_v35 < 0; ctx.Z = _v35 == 0u; ctx.C = (ctx.R2 & 0x80u) != 0u;
                    ctx.R2 = _v35;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF66Du;
                Recomp.PushActiveCall(0x37FF66Cu);
                Funcs.FUN_037FEFB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF66Cu)) { return; }
                
                L8:
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;

                goto L12;
                
                L9:
                Scheduler.Cycles += 6;
                // R0 still holds the flag field from L1. Field bit 2 (0x4) calls FUN_037FF0A0 with
                // the index and halfword +0x26.
                ctx.R1 = 0x4u;
                {
                    uint _v36 = ctx.R0 & ctx.R1;
                    ctx.Z = _v36 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L10;
                }
                
                Scheduler.Cycles += 10;
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x26);
                {
                    uint _a37 = ctx.R5;
                    uint _b38 = 0u;
                    uint _v39 = _a37 + _b38;
                    ctx.N = (int)_v39 < 0; ctx.Z = _v39 == 0u; ctx.C = _v39 < _a37; ctx.V = (int)((_a37 ^ _v39) & (_b38 ^ _v39)) < 0;
                    ctx.R0 = _v39;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF67Du;
                Recomp.PushActiveCall(0x37FF67Cu);
                Funcs.FUN_037FF0A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF67Cu)) { return; }
                
                L10:
                Scheduler.Cycles += 14;
                // The field is extracted again because R0 and R1 may have been reused as call
                // arguments. Field bit 3 (0x8) is tested next.
                ctx.R0 = Memory.Read8(ctx.R4 + 3);
                ctx.R0 = ctx.R0 << 24;
                {
                    uint _v40 = ctx.R0 >> 27;
                    ctx.R1 = _v40;
                }
                ctx.R0 = 0x8u;
                {
                    uint _v41 = ctx.R0 & ctx.R1;
                    ctx.Z = _v41 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L11;
                }
                
                Scheduler.Cycles += 16;
                // FUN_037FF04C receives the index, the low byte of halfword +0x24, and that
                // halfword shifted right by 8.
                ctx.R2 = Loads.Halfword(ctx.R4 + 0x24);
                {
                    uint _a42 = ctx.R5;
                    uint _b43 = 0u;
                    uint _v44 = _a42 + _b43;
                    ctx.V = (int)((_a42 ^ _v44) & (_b43 ^ _v44)) < 0; ctx.R0 = _v44;
                    ctx.R1 = ctx.R2 << 24;
                    ctx.R1 = ctx.R1 >> 24;
                    {
                        uint _v45 = (uint)((int)ctx.R2 >> 8);
                        ctx.N = (int)_v45 < 0; ctx.Z = _v45 == 0u; ctx.C = (ctx.R2 & 0x80u) != 0u;
                        ctx.R2 = _v45;
                    }
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF697u;
                Recomp.PushActiveCall(0x37FF696u);
                Funcs.FUN_037FF04C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF696u)) { return; }
                
                L11:
                Scheduler.Cycles += 14;
                // Field bit 4 (0x10) calls FUN_037FF0B4 with the index and byte +0x23.
                ctx.R0 = Memory.Read8(ctx.R4 + 3);
                ctx.R0 = ctx.R0 << 24;
                {
                    uint _v46 = ctx.R0 >> 27;
                    ctx.R1 = _v46;
                }
                ctx.R0 = 0x10u;
                {
                    uint _v47 = ctx.R0 & ctx.R1;
                    ctx.Z = _v47 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L12;
                }
                
                Scheduler.Cycles += 12;
                // R4 is moved to record+0x23 for the byte load; L0 rebuilds it from the index.
                ctx.R4 = ctx.R4 + 0x23u;
                ctx.R1 = Memory.Read8(ctx.R4);
                {
                    uint _a48 = ctx.R5;
                    uint _b49 = 0u;
                    uint _v50 = _a48 + _b49;
                    ctx.N = (int)_v50 < 0; ctx.Z = _v50 == 0u; ctx.C = _v50 < _a48; ctx.V = (int)((_a48 ^ _v50) & (_b49 ^ _v50)) < 0;
                    ctx.R0 = _v50;
                }
                Scheduler.Cycles += 4;
                ctx.R14 = 0x37FF6ADu;
                Recomp.PushActiveCall(0x37FF6ACu);
                Funcs.FUN_037FF0B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FF6ACu)) { return; }
                
                L12:
                Scheduler.Cycles += 6;
                // Next record; BLT (signed N != V) repeats while the index is below 16.
                ctx.R5 = ctx.R5 + 0x1u;
                {
                    uint _diff54 = ctx.R5 - 0x10u;
                    ctx.N = (int)_diff54 < 0; ctx.V = (int)((ctx.R5 ^ 0x10u) & (ctx.R5 ^ _diff54)) < 0;
                }
                if (ctx.N != ctx.V) // BLT
                {
                    Scheduler.Cycles += 4;

                    goto L0;
                }
                
                Scheduler.Cycles += 12;
                // Second pass: R3 is the table base reloaded from the same literal word, R1 a
                // second table with a 16-byte stride based at the address in literal 0x37FF6F0, R4
                // the index, and R0 the mask 0xF8.
                ctx.R3 = Loads.Word(0x37FF6ECu);
                ctx.R1 = Loads.Word(0x37FF6F0u);
                ctx.R4 = 0x0u;
                ctx.R0 = 0xF8u;
                
                L13:
                Scheduler.Cycles += 16;
                Recomp.NoteBlock(ctx, 0x37FF6BAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x37FF6BAu); }
                ctx.R2 = 0x54u;
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
                {
                    uint _product55 = ctx.R4 * ctx.R2;
                    ctx.R2 = _product55;
                }
                ctx.R5 = ctx.R3 + ctx.R2;
                // A zero field jumps to L15 and leaves byte 3 untouched.
                ctx.R2 = Memory.Read8(ctx.R5 + 3);
                ctx.R2 = ctx.R2 << 24;
                {
                    uint _v56 = ctx.R2 >> 27;
                    ctx.Z = _v56 == 0u;
                    ctx.R6 = _v56;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L15;
                }
                
                Scheduler.Cycles += 6;
                // When field bit 0 is set, the byte at R1 + index×16 gets bit 7 ORed in. For index
                // 3, that byte is at R1+0x30.
                ctx.R2 = 0x1u;
                {
                    uint _v57 = ctx.R2 & ctx.R6;
                    ctx.Z = _v57 == 0u;
                }
                if (ctx.Z) // BEQ
                {
                    Scheduler.Cycles += 4;

                    goto L14;
                }
                
                Scheduler.Cycles += 12;
                ctx.R2 = ctx.R4 << 4;
                ctx.R7 = Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R6 = 0x80u;
                {
                    uint _v58 = ctx.R6 | ctx.R7;
                    ctx.R6 = _v58;
                }
                Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R6);
                
                L14:
                Scheduler.Cycles += 8;
                // Clears bits 3–7 of byte 3 and keeps the low three bits, so every nonzero field
                // is reset. For example, 0x2D becomes 0x05.
                ctx.R2 = Memory.Read8(ctx.R5 + 3);
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write8(ctx.R5 + 3, (byte)ctx.R2);
                
                L15:
                Scheduler.Cycles += 6;
                ctx.R4 = ctx.R4 + 0x1u;
                {
                    uint _diff59 = ctx.R4 - 0x10u;
                    // CMP R4,#16; the loop runs indices 0 through 15.
                    ctx.N = (int)_diff59 < 0; ctx.Z = ctx.R4 == 0x10u; ctx.C = ctx.R4 >= 0x10u; ctx.V = (int)((ctx.R4 ^ 0x10u) & (ctx.R4 ^ _diff59)) < 0;
                }
                if (ctx.N != ctx.V) // BLT
                {
                    Scheduler.Cycles += 4;

                    goto L13;
                }
                
                Scheduler.Cycles += 12;
                // Releases the 24-byte argument area before the saved registers are popped.
                ctx.R13 = ctx.R13 + 0x18u;
                {
                    uint _inS60 = ctx.R13;
                    uint _pop61 = _inS60;
                    // R3 is restored here and then immediately replaced by the saved LR popped
                    // below, which becomes the branch target.
                    ctx.R3 = Memory.Read32(_pop61);
                    ctx.R4 = Memory.Read32(_pop61 + 4);
                    ctx.R5 = Memory.Read32(_pop61 + 8);
                    ctx.R6 = Memory.Read32(_pop61 + 12);
                    ctx.R7 = Memory.Read32(_pop61 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop61, 5);
                    ctx.R13 = _inS60 + 20;
                }
                {
                    uint _inS62 = ctx.R13;
                    uint _pop63 = _inS62;
                    ctx.R3 = Memory.Read32(_pop63);
                    ctx.R13 = _inS62 + 4;
                }
                uint _jT64;
                {
                    _jT64 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_jT64, (_jT64 & 1u) != 0u);
                // The usual exit: the target matches the caller's return address, with bit 0
                // ignored.
                if ((_jT64 & ~1u) == ReturnAddress) { goto L_return_700; }
                // The target is narrowed by address range and then matched against exact block
                // addresses; a match re-enters this routine at that label.
                if ((_jT64 & ~1u) <= 0x37FF654u)
                {
                if ((_jT64 & ~1u) <= 0x37FF5FAu)
                {
                switch (_jT64 & ~1u)
                    {
                    case 0x37FF5C2u: goto L0;
                    case 0x37FF5DEu: goto L1;
                    case 0x37FF5FAu: goto L2;
                    }
                }
                else
                {
                switch (_jT64 & ~1u)
                    {
                    case 0x37FF608u: goto L3;
                    case 0x37FF636u: goto L5;
                    case 0x37FF654u: goto L7;
                    }
                }
                }
                else
                {
                if ((_jT64 & ~1u) <= 0x37FF696u)
                {
                switch (_jT64 & ~1u)
                    {
                    case 0x37FF66Eu: goto L9;
                    case 0x37FF67Cu: goto L10;
                    case 0x37FF696u: goto L11;
                    }
                }
                else if ((_jT64 & ~1u) <= 0x37FF6BAu)
                {
                switch (_jT64 & ~1u)
                    {
                    case 0x37FF6ACu: goto L12;
                    case 0x37FF6BAu: goto L13;
                    }
                }
                else
                {
                switch (_jT64 & ~1u)
                    {
                    case 0x37FF6D8u: goto L14;
                    case 0x37FF6DEu: goto L15;
                    }
                }
                }
                // Unsigned range test over [0x37FF5BA, 0x37FF6EC): an unmatched target inside the
                // body throws, while anything outside passes on to IndirectJump.
                if ((_jT64 & ~1u) - 0x37FF5BAu < 0x132) { throw Recomp.JumpError("FUN_037FF5B8", 0x37FF6EAu, _jT64); }
                // R14 is captured before IndirectJump so TailJump can compare it with the expected
                // return address.
                uint _rL928 = ctx.R14;
                Recomp.IndirectJump(ctx, _jT64);
                Recomp.TailJump(ctx, _rL928, ReturnAddress);
                }
                
                // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
                L_return_700:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_jT64 & 0x1u) << 5, 0xFF);
            }
        }
    }
}
