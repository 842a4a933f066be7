/*
 * Two ARM9 routines walk one 100-byte record made of five 20-byte entries and fill the matching
 * slots of an array whose slots are 48 bytes each. R0 is the table base, R1 picks the record and
 * R2 points to the slot array. An entry whose first byte is zero only gets its slot's word at +16
 * set to 1. Every other entry is counted, and the sign-extended byte at entry+1 decides which path
 * runs: when it is not -1, FUN_0206BF90 and then FUN_0203D120 are called; when it is -1, only
 * FUN_0206BF90 is called and its result is filled from the entry. Both methods keep emulated
 * registers in RecompContext, charge the shared Cycles counter block by block, and service
 * scheduler events once Cycles reaches NextEvent. The popped link register decides the return:
 * back to the caller, into one of this method's labels, or out through IndirectJump.
 */
using LibRecomp.ARM9;
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the number of entries, 0 to 5, whose first byte is nonzero. The stack
        /// slots at +0, +4 and +8 are used as locals: +0 holds the record pointer, +4 a looked-up
        /// halfword and +8 the running count. These are the slots where the prologue saved R1–R3,
        /// so after the final pop R1–R3 hold these locals, not the caller's values.
        /// </summary>
        public static void FUN_0203E4C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203E4C4u);
            // Taken before any call changes R14. The popped return address is compared with it to
            // tell a plain return from a jump inside the method.
            uint returnPoint = ctx.R14 & ~1u;
            // When a resume is pending and TakePendingResume accepts one of these label addresses,
            // control jumps straight to that label and skips the prologue. The stack frame and
            // R4–R7 in ctx must therefore already be as they were at that address. Labels are
            // tried in address order.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203E4D6u))
                {
                    goto resume_0203E4D6;
                }
                if (Recomp.TakePendingResume(0x203E4F2u))
                {
                    goto resume_0203E4F2;
                }
                if (Recomp.TakePendingResume(0x203E522u))
                {
                    goto resume_0203E522;
                }
                if (Recomp.TakePendingResume(0x203E52Cu))
                {
                    goto resume_0203E52C;
                }
                if (Recomp.TakePendingResume(0x203E53Cu))
                {
                    goto resume_0203E53C;
                }
                if (Recomp.TakePendingResume(0x203E54Au))
                {
                    goto resume_0203E54A;
                }
                if (Recomp.TakePendingResume(0x203E562u))
                {
                    goto resume_0203E562;
                }
            }
            // The entry block's fetch cost is added before the event check, so the check sees it.
            Cycles += FetchCycles(0x203E4C0, 9, true);
            Recomp.NoteBlock(ctx, 0x203E4C4);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x203E4C4);
            }
            // Pushes R1–R7 and R14 as eight words below the old stack pointer, lowest register at
            // the lowest address. This is the order the epilogue reads them back in, and the frame
            // is 32 bytes.
            uint oldSp_203E4C7 = ctx.R13;
            uint savedSp_203E4C7 = oldSp_203E4C7 - 32;
            Write32(savedSp_203E4C7, ctx.R1);
            Write32(savedSp_203E4C7 + 4, ctx.R2);
            Write32(savedSp_203E4C7 + 8, ctx.R3);
            Write32(savedSp_203E4C7 + 12, ctx.R4);
            Write32(savedSp_203E4C7 + 16, ctx.R5);
            Write32(savedSp_203E4C7 + 20, ctx.R6);
            Write32(savedSp_203E4C7 + 24, ctx.R7);
            Write32(savedSp_203E4C7 + 28, ctx.R14);
            Cycles -= SequentialSaving(savedSp_203E4C7, 8, true);
            ctx.R13 = oldSp_203E4C7 - 32;
            // R6 keeps the slot array base for the whole loop. The zero stored at [SP+8] starts
            // the entry count.
            ctx.R6 = ctx.R2;
            ctx.R2 = 0;
            Write32((ctx.R13) + 8, ctx.R2);
            // MOV R2, #100
            ctx.R2 = 100;
            // Record pointer = R0 + R1*100; for example, R0 = 0x1000 and R1 = 2 give 0x10C8. It is
            // kept at [SP+0] because R0 is reused in every iteration. R4 is the entry index and
            // counts from 0.
            uint _unused_24 = ctx.R1 * ctx.R2;
            ctx.R2 = _unused_24;
            ctx.R0 = ctx.R0 + ctx.R2;
            // MOV R4, #0
            ctx.R4 = 0;
            Write32((ctx.R13) + 0, ctx.R0);
// Loop head, which also checks events, so every iteration reaches a check. The entry pointer R5 =
// record + R4*20, so entry 3 of the record at 0x10C8 is at 0x1104.
resume_0203E4D6:
            Cycles += FetchCycles(0x203E4C0, 5, true) + FetchCycles(0x203E4E0, 3, true);
            Recomp.NoteBlock(ctx, 0x203E4D6);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x203E4D6);
            }
            // MOV R0, #20
            ctx.R0 = 20;
            ctx.R1 = ctx.R4;
            uint _unused_39 = ctx.R0 * ctx.R1;
            ctx.R1 = _unused_39;
            ctx.R0 = Loads.Word((ctx.R13) + 0);
            ctx.R5 = ctx.R0 + ctx.R1;
            // LDRB R0, [R0, R1]
            ctx.R0 = (uint)Read8(ctx.R0 + ctx.R1);
            // The entry's first byte picks the path: nonzero goes to 0x203E4F2, zero falls
            // through.
            uint _unused_44 = ctx.R0;
            ctx.Z = _unused_44 == (uint)(0);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x203E4F2, true);
                goto resume_0203E4F2;
            }
            // Zero first byte: slot R6 + R4*48 gets 1 at +16, and nothing else is done for this
            // entry. For example, R4 = 3 writes to R6 + 160.
            Cycles += FetchCycles(0x203E4E0, 6, true);
            // MOV R0, #48
            ctx.R0 = 48;
            uint _unused_50 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_50;
            ctx.R1 = ctx.R6 + ctx.R0;
            // MOV R0, #1
            ctx.R0 = 1;
            Write32((ctx.R1) + 16, ctx.R0);
            Cycles += JumpCycles(0x203E562, true);
            goto resume_0203E562;
// The count at [SP+8] is raised before the next branch, so both following paths count this entry.
resume_0203E4F2:
            Cycles += FetchCycles(0x203E4E0, 7, true) + FetchCycles(0x203E500, 1, true);
            ctx.R0 = Loads.Word((ctx.R13) + 8);
            // ADD R0, #1
            ctx.R0 = ctx.R0 + 1;
            Write32((ctx.R13) + 8, ctx.R0);
            // MOV R0, #1
            ctx.R0 = 1;
            // LDSB R1, [R5, R0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            // SUB R0, #2
            ctx.R0 = ctx.R0 - 2;
            // R0 is 1 - 2 = 0xFFFFFFFF here, so this compares the sign-extended byte at entry+1
            // with -1. Equal goes to 0x203E53C.
            uint _unused_77 = ctx.R1 - ctx.R0;
            ctx.Z = _unused_77 == (uint)(0);
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x203E53C, true);
                goto resume_0203E53C;
            }
            // Byte not -1: the slot's word at +32 is cleared. The byte is then scaled by 598 and
            // added to 0x021A1B8C, and the signed halfword 20 bytes past the sum is read. For
            // example, byte 3 gives 0x021A1B8C + 1794.
            Cycles += FetchCycles(0x203E500, 15, true) + FetchCycles(0x203E520, 1, true);
            // MOV R0, #48
            ctx.R0 = 48;
            uint _unused_83 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_83;
            ctx.R0 = ctx.R6 + ctx.R0;
            // MOV R1, #0
            ctx.R1 = 0;
            Write32((ctx.R0) + 32, ctx.R1);
            // MOV R1, #1
            ctx.R1 = 1;
            // LDSB R2, [R5, R1]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R5 + ctx.R1);
            // Charges one word read at 0x203E56C; the value itself is set as the constant that
            // follows.
            Cycles += ReadWordCycles(0x203E56C);
            // MOV R1, #598
            ctx.R1 = 598;
            ctx.R3 = ctx.R2;
            uint _unused_100 = ctx.R1 * ctx.R3;
            ctx.R3 = _unused_100;
            Cycles += ReadWordCycles(0x203E570);
            ctx.R1 = 0x021A1B8Cu;
            uint _op_108 = ctx.R1;
            uint _op_109 = ctx.R3;
            uint _unused_110 = _op_108 + _op_109;
            ctx.N = (int)_unused_110 < 0;
            ctx.Z = _unused_110 == 0u;
            ctx.C = _unused_110 < _op_108;
            ctx.V = (int)((_op_108 ^ _unused_110) & (_op_109 ^ _unused_110)) < 0;
            ctx.R1 = _unused_110;
            // LDRSH R1, [R1, #20]
            ctx.R1 = Loads.SignedHalfword((ctx.R1) + 20);
            // The halfword is parked at [SP+4] because the call that follows may change R0–R3. It
            // becomes the first argument of FUN_0203D120.
            Write32((ctx.R13) + 4, ctx.R1);
            // Calls FUN_0206BF90 with R0 = slot pointer, R1 = the halfword, R2 = the signed byte
            // and R3 = byte*598. R14 gets the return address with bit 0 set. If the callee leaves
            // the runtime unwinding, this method returns at once unless TryResumeAt accepts
            // 0x203E522; if it does, execution continues at that label.
            Cycles += JumpCycles(0x206BF90, true);
            ctx.R14 = 0x203E523;
            Recomp.PushActiveCall(0x203E522);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E522))
            {
                return;
            }
// R7 keeps the pointer returned by FUN_0206BF90 across the next call. FUN_0203D120 then gets the
// saved halfword in R0 and 1 in R1.
resume_0203E522:
            Cycles += FetchCycles(0x203E520, 5, true);
            uint _op_118 = ctx.R0;
            uint _op_119 = 0;
            uint _unused_120 = _op_118 + _op_119;
            ctx.C = _unused_120 < _op_118;
            ctx.V = (int)((_op_118 ^ _unused_120) & (_op_119 ^ _unused_120)) < 0;
            ctx.R7 = _unused_120;
            // LDR R0, [R13, #4]
            ctx.R0 = Loads.Word((ctx.R13) + 4);
            uint _op_122 = 1;
            ctx.N = (int)_op_122 < 0;
            ctx.Z = _op_122 == 0u;
            ctx.R1 = _op_122;
            Cycles += JumpCycles(0x203D120, true);
            ctx.R14 = 0x203E52D;
            Recomp.PushActiveCall(0x203E52C);
            Funcs.FUN_0203D120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E52C))
            {
                return;
            }
resume_0203E52C:
            Cycles += FetchCycles(0x203E520, 8, true);
            Write32((ctx.R7) + 32, ctx.R0);
            // MOV R0, #1
            ctx.R0 = 1;
            // LDSB R0, [R5, R0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            // The result of FUN_0203D120 has gone to +32 of the object from the first call. The
            // signed byte at entry+1 is stored twice, at +36 and at +40.
            Write32((ctx.R7) + 36, ctx.R0);
            // MOV R0, #1
            ctx.R0 = 1;
            // LDSB R0, [R5, R0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            Write32((ctx.R7) + 40, ctx.R0);
            Cycles += JumpCycles(0x203E562, true);
            goto resume_0203E562;
resume_0203E53C:
            Cycles += FetchCycles(0x203E520, 2, true) + FetchCycles(0x203E540, 5, true);
            // MOV R0, #48
            ctx.R0 = 48;
            // Byte is -1: the slot's word at +32 is set to 1 instead of 0. FUN_0206BF90 is then
            // called with R0 = slot pointer and R1 = 1, and no FUN_0203D120 lookup is made on this
            // path.
            uint _unused_142 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_142;
            uint _op_143 = ctx.R6;
            uint _op_144 = ctx.R0;
            uint _unused_145 = _op_143 + _op_144;
            ctx.C = _unused_145 < _op_143;
            ctx.V = (int)((_op_143 ^ _unused_145) & (_op_144 ^ _unused_145)) < 0;
            ctx.R0 = _unused_145;
            // MOV R1, #1
            uint _unused_146 = 1;
            ctx.N = (int)_unused_146 < 0;
            ctx.Z = _unused_146 == 0u;
            ctx.R1 = _unused_146;
            Write32((ctx.R0) + 32, ctx.R1);
            Cycles += JumpCycles(0x206BF90, true);
            ctx.R14 = 0x203E54B;
            Recomp.PushActiveCall(0x203E54A);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E54A))
            {
                return;
            }
resume_0203E54A:
            Cycles += FetchCycles(0x203E540, 11, true) + FetchCycles(0x203E560, 1, true);
            // MOV R1, #20
            ctx.R1 = 20;
            // The entry pointer is rebuilt into R2 as [SP+0] + R4*20. Fields are then copied into
            // the object returned in R0: the byte at entry+6 to +80, the signed halfword at +8 to
            // +84 and the signed byte at +10 to +88.
            ctx.R2 = ctx.R4;
            uint _unused_157 = ctx.R1 * ctx.R2;
            ctx.R2 = _unused_157;
            ctx.R1 = Loads.Word((ctx.R13) + 0);
            ctx.R2 = ctx.R1 + ctx.R2;
            // LDRB R1, [R2, #6]
            ctx.R1 = (uint)Read8((ctx.R2) + 6);
            Write32((ctx.R0) + 80, ctx.R1);
            // LDRSH R1, [R2, #8]
            ctx.R1 = Loads.SignedHalfword((ctx.R2) + 8);
            Write32((ctx.R0) + 84, ctx.R1);
            // MOV R1, #10
            ctx.R1 = 10;
            // LDSB R1, [R2, R1]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R1);
            Write32((ctx.R0) + 88, ctx.R1);
            // Declared before the label so that every goto into the loop can reach them. They
            // carry the popped return address out of the loop.
            uint result_185;
            uint _dispatch_187;
// Loop tail, reached from every path. It is also re-entered by the dispatch below when the popped
// address is 0x203E562.
resume_0203E562:
            do
            {
                Cycles += FetchCycles(0x203E560, 3, true);
                // ADD R4, #1
                ctx.R4 = ctx.R4 + 1;
                uint _op_170 = ctx.R4;
                uint _op_171 = 5;
                uint _unused_172 = _op_170 - _op_171;
                ctx.N = (int)_unused_172 < 0;
                ctx.Z = _unused_172 == 0u;
                ctx.C = _op_170 >= _op_171;
                ctx.V = (int)((_op_170 ^ _op_171) & (_op_170 ^ _unused_172)) < 0;
                // N != V after R4 - 5 means R4 < 5 as signed, so indices 0 to 4 are processed.
                // After the fifth pass R4 is 5 and the loop ends.
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x203E4D6, true);
                    goto resume_0203E4D6;
                }
                Cycles += 1 + FetchCycles(0x203E560, 2, true);
                // The count from [SP+8] becomes the return value in R0.
                ctx.R0 = Loads.Word((ctx.R13) + 8);
                uint _unused_178 = ctx.R13;
                uint _op_179 = _unused_178;
                // Pops the frame. R1–R3 get the locals stored at +0, +4 and +8, R4–R7 get the
                // caller's values, and the eighth word is the saved link register, which is used
                // as the jump target.
                ctx.R1 = Read32(_op_179);
                ctx.R2 = Read32(_op_179 + 4);
                ctx.R3 = Read32(_op_179 + 8);
                ctx.R4 = Read32(_op_179 + 12);
                ctx.R5 = Read32(_op_179 + 16);
                ctx.R6 = Read32(_op_179 + 20);
                ctx.R7 = Read32(_op_179 + 24);
                result_185 = Read32(_op_179 + 28);
                Cycles -= SequentialSaving(_op_179, 8, false);
                ctx.R13 = _unused_178 + 32;
                // Bit 0 of the target chooses the state used for the jump cost. A target equal to
                // returnPoint is the normal return.
                Cycles += JumpCycles(result_185, (result_185 & 1u) != 0u);
                if ((result_185 & ~1u) == returnPoint) goto L_exit;
                _dispatch_187 = result_185 & ~1u;
                // Other targets inside this method map to their labels. Addresses at or below
                // 0x203E4F2 that match no case leave the loop through break; 0x203E562 repeats the
                // loop body, and any other value ends it.
                if (_dispatch_187 <= 0x203E4F2u)
                {
                    switch (_dispatch_187)
                    {
                        case 0x203E4D6u: goto resume_0203E4D6;
                        case 0x203E4F2u: goto resume_0203E4F2;
                    }
                    break;
                }
                if (_dispatch_187 == 0x203E53Cu) goto resume_0203E53C;
            } while (_dispatch_187 == 0x203E562u);
            // 0x203E4C6 + 0xAE = 0x203E574, so unlabeled targets from 0x203E4C6 to 0x203E573 raise
            // a JumpError for site 0x203E56A. Lower addresses wrap to large unsigned values and
            // fail the test.
            if ((result_185 & ~1u) - 0x203E4C6u < 0xAEu)
            {
                throw Recomp.JumpError("FUN_0203E4C4", 0x203E56A, result_185);
            }
            // Targets outside this method go through IndirectJump. TailJump then gets the R14
            // value read before that call, together with returnPoint.
            uint _tmp_200 = ctx.R14;
            Recomp.IndirectJump(ctx, result_185);
            Recomp.TailJump(ctx, _tmp_200, returnPoint);
// Sets CPSR bit 5 from bit 0 of the return address and keeps the other CPSR bits in the written
// value, so the caller continues in the state that address selects.
L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)((result_185 & 1u) << 5), 0xff);
        }
        /// <summary>
        /// Does the same walk and returns the same count in R0 as FUN_0203E4C4, but keeps the
        /// record pointer in R5, the count at [SP+4] and the current entry pointer at [SP+0]. When
        /// the byte at entry+1 is not -1, it calls FUN_0206BF90 first with R1 = 0 and only then
        /// looks up the halfword for FUN_0203D120. The -1 path also copies two extra words into the
        /// returned object.
        /// </summary>
        public static void FUN_0203E574(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203E574u);
            uint returnPoint = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203E584u))
                {
                    goto resume_0203E584;
                }
                if (Recomp.TakePendingResume(0x203E59Eu))
                {
                    goto resume_0203E59E;
                }
                if (Recomp.TakePendingResume(0x203E5BEu))
                {
                    goto resume_0203E5BE;
                }
                if (Recomp.TakePendingResume(0x203E5DEu))
                {
                    goto resume_0203E5DE;
                }
                if (Recomp.TakePendingResume(0x203E5F0u))
                {
                    goto resume_0203E5F0;
                }
                if (Recomp.TakePendingResume(0x203E5FEu))
                {
                    goto resume_0203E5FE;
                }
                if (Recomp.TakePendingResume(0x203E614u))
                {
                    goto resume_0203E614;
                }
            }
            Cycles += FetchCycles(0x203E560, 6, true) + FetchCycles(0x203E580, 2, true);
            Recomp.NoteBlock(ctx, 0x203E574);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x203E574);
            }
            // Same 32-byte frame as FUN_0203E4C4. After the pop, R1 and R2 hold [SP+0] and [SP+4]
            // as this method left them.
            uint oldSp_203E577 = ctx.R13;
            uint savedSp_203E577 = oldSp_203E577 - 32;
            Write32(savedSp_203E577, ctx.R1);
            Write32(savedSp_203E577 + 4, ctx.R2);
            Write32(savedSp_203E577 + 8, ctx.R3);
            Write32(savedSp_203E577 + 12, ctx.R4);
            Write32(savedSp_203E577 + 16, ctx.R5);
            Write32(savedSp_203E577 + 20, ctx.R6);
            Write32(savedSp_203E577 + 24, ctx.R7);
            Write32(savedSp_203E577 + 28, ctx.R14);
            Cycles -= SequentialSaving(savedSp_203E577, 8, true);
            ctx.R13 = oldSp_203E577 - 32;
            // R6 = slot array, the count at [SP+4] starts at 0, R4 = entry index and R5 = record
            // base. For example, R0 = 0x2000 and R1 = 1 give R5 = 0x2064.
            ctx.R6 = ctx.R2;
            ctx.R2 = 0;
            Write32((ctx.R13) + 4, ctx.R2);
            // MOV R2, #100
            ctx.R2 = 100;
            uint _unused_227 = ctx.R1 * ctx.R2;
            ctx.R2 = _unused_227;
            ctx.R4 = 0;
            ctx.R5 = ctx.R0 + ctx.R2;
resume_0203E584:
            Cycles += FetchCycles(0x203E580, 7, true);
            Recomp.NoteBlock(ctx, 0x203E584);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x203E584);
            }
            // MOV R0, #20
            ctx.R0 = 20;
            // R0 = entry pointer R5 + R4*20; the first byte is loaded into R1 so that R0 keeps the
            // pointer for the next block.
            ctx.R1 = ctx.R4;
            uint _unused_240 = ctx.R0 * ctx.R1;
            ctx.R1 = _unused_240;
            ctx.R0 = ctx.R5 + ctx.R1;
            // LDRB R1, [R5, R1]
            ctx.R1 = (uint)Read8(ctx.R5 + ctx.R1);
            uint _unused_243 = ctx.R1;
            ctx.Z = _unused_243 == (uint)(0);
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x203E59E, true);
                goto resume_0203E59E;
            }
            // Zero first byte: only the slot's word at +16 is set to 1.
            Cycles += FetchCycles(0x203E580, 6, true);
            // MOV R0, #48
            ctx.R0 = 48;
            uint _unused_249 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_249;
            ctx.R1 = ctx.R6 + ctx.R0;
            // MOV R0, #1
            ctx.R0 = 1;
            Write32((ctx.R1) + 16, ctx.R0);
            Cycles += JumpCycles(0x203E614, true);
            goto resume_0203E614;
resume_0203E59E:
            Cycles += FetchCycles(0x203E580, 1, true) + FetchCycles(0x203E5A0, 8, true);
            // Nonzero first byte: the count at [SP+4] is raised for both following paths. The
            // signed byte at entry+1 is then compared with ~0, which is -1.
            ctx.R1 = Loads.Word((ctx.R13) + 4);
            // ADD R1, #1
            ctx.R1 = ctx.R1 + 1;
            Write32((ctx.R13) + 4, ctx.R1);
            // MOV R1, #1
            ctx.R1 = 1;
            // LDSB R1, [R0, R1]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R0 + ctx.R1);
            // MOV R0, #0
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            uint _unused_274 = ctx.R1 - ctx.R0;
            ctx.Z = _unused_274 == (uint)(0);
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x203E5F0, true);
                goto resume_0203E5F0;
            }
            // Byte not -1: the slot's word at +32 is cleared, and FUN_0206BF90 is called with R0 =
            // slot pointer R6 + R4*48 and R1 = 0.
            Cycles += FetchCycles(0x203E5A0, 7, true);
            // MOV R0, #48
            ctx.R0 = 48;
            uint _unused_280 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_280;
            uint _op_282 = ctx.R6;
            uint _op_283 = ctx.R0;
            uint _unused_284 = _op_282 + _op_283;
            ctx.C = _unused_284 < _op_282;
            ctx.V = (int)((_op_282 ^ _unused_284) & (_op_283 ^ _unused_284)) < 0;
            ctx.R0 = _unused_284;
            // MOV R1, #0
            uint _unused_286 = 0;
            ctx.N = (int)_unused_286 < 0;
            ctx.Z = _unused_286 == 0u;
            ctx.R1 = _unused_286;
            Write32((ctx.R0) + 32, ctx.R1);
            Cycles += JumpCycles(0x206BF90, true);
            ctx.R14 = 0x203E5BF;
            Recomp.PushActiveCall(0x203E5BE);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E5BE))
            {
                return;
            }
resume_0203E5BE:
            Cycles += FetchCycles(0x203E5A0, 1, true) + FetchCycles(0x203E5C0, 15, true);
            // R7 keeps the returned object. The entry pointer is recomputed from R5 and R4, then
            // stored at [SP+0] so that it survives the next call.
            ctx.R7 = ctx.R0;
            // MOV R0, #20
            ctx.R0 = 20;
            uint _op_292 = ctx.R4;
            uint _op_293 = ctx.R0;
            uint _unused_294 = _op_292 * _op_293;
            ctx.R0 = _unused_294;
            ctx.R1 = ctx.R5 + ctx.R0;
            // MOV R0, #1
            ctx.R0 = 1;
            Write32((ctx.R13) + 0, ctx.R1);
            // LDSB R1, [R1, R0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            // FUN_0203D120 gets R0 = the signed halfword at 0x021A1B8C + byte*598 + 20, and R1 =
            // 1. For example, byte 2 reads at 0x021A1B8C + 1216.
            Cycles += ReadWordCycles(0x203E620);
            // MOV R0, #598
            ctx.R0 = 598;
            ctx.R2 = ctx.R1;
            uint _unused_303 = ctx.R0 * ctx.R2;
            ctx.R2 = _unused_303;
            Cycles += ReadWordCycles(0x203E624);
            ctx.R0 = 0x021A1B8Cu;
            ctx.R1 = 1;
            uint _op_311 = ctx.R0;
            uint _op_312 = ctx.R2;
            uint _unused_313 = _op_311 + _op_312;
            ctx.N = (int)_unused_313 < 0;
            ctx.Z = _unused_313 == 0u;
            ctx.C = _unused_313 < _op_311;
            ctx.V = (int)((_op_311 ^ _unused_313) & (_op_312 ^ _unused_313)) < 0;
            ctx.R0 = _unused_313;
            // LDRSH R0, [R0, #20]
            ctx.R0 = Loads.SignedHalfword((ctx.R0) + 20);
            // Same unwind handling as the other call sites: the method returns early unless
            // TryResumeAt accepts 0x203E5DE.
            Cycles += JumpCycles(0x203D120, true);
            ctx.R14 = 0x203E5DF;
            Recomp.PushActiveCall(0x203E5DE);
            Funcs.FUN_0203D120(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E5DE))
            {
                return;
            }
resume_0203E5DE:
            Cycles += FetchCycles(0x203E5C0, 1, true) + FetchCycles(0x203E5E0, 8, true);
            // The result goes to +32 of the object from FUN_0206BF90. The signed byte at entry+1
            // is read through the pointer saved at [SP+0] and stored at +36 and +40.
            Write32((ctx.R7) + 32, ctx.R0);
            // LDR R1, [R13, #0]
            ctx.R1 = Loads.Word((ctx.R13) + 0);
            // MOV R0, #1
            ctx.R0 = 1;
            // LDSB R0, [R1, R0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            Write32((ctx.R7) + 36, ctx.R0);
            // MOV R0, #1
            ctx.R0 = 1;
            // LDSB R0, [R1, R0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            Write32((ctx.R7) + 40, ctx.R0);
            Cycles += JumpCycles(0x203E614, true);
            goto resume_0203E614;
// Byte is -1: the slot's word at +32 is set to 1, and FUN_0206BF90 is called with R1 = 1.
resume_0203E5F0:
            Cycles += FetchCycles(0x203E5E0, 7, true);
            // MOV R0, #48
            ctx.R0 = 48;
            uint _unused_326 = ctx.R4 * ctx.R0;
            ctx.R0 = _unused_326;
            uint _op_328 = ctx.R6;
            uint _op_329 = ctx.R0;
            uint _unused_330 = _op_328 + _op_329;
            ctx.C = _unused_330 < _op_328;
            ctx.V = (int)((_op_328 ^ _unused_330) & (_op_329 ^ _unused_330)) < 0;
            ctx.R0 = _unused_330;
            // MOV R1, #1
            uint _unused_332 = 1;
            ctx.N = (int)_unused_332 < 0;
            ctx.Z = _unused_332 == 0u;
            ctx.R1 = _unused_332;
            Write32((ctx.R0) + 32, ctx.R1);
            Cycles += JumpCycles(0x206BF90, true);
            ctx.R14 = 0x203E5FF;
            Recomp.PushActiveCall(0x203E5FE);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203E5FE))
            {
                return;
            }
resume_0203E5FE:
            Cycles += FetchCycles(0x203E5E0, 1, true) + FetchCycles(0x203E600, 10, true);
            // MOV R1, #20
            ctx.R1 = 20;
            // Copies from entry R5 + R4*20 into the returned object: byte +6 to +80, signed
            // halfword +8 to +84, and the words at +12 and +16 to +88 and +92.
            uint _op_338 = ctx.R4;
            uint _op_339 = ctx.R1;
            uint _unused_340 = _op_338 * _op_339;
            ctx.R1 = _unused_340;
            // ADD R1, R5, R1
            ctx.R1 = ctx.R5 + ctx.R1;
            // LDRB R2, [R1, #6]
            ctx.R2 = (uint)Read8((ctx.R1) + 6);
            Write32((ctx.R0) + 80, ctx.R2);
            // LDRSH R2, [R1, #8]
            ctx.R2 = Loads.SignedHalfword((ctx.R1) + 8);
            Write32((ctx.R0) + 84, ctx.R2);
            // LDR R2, [R1, #12]
            ctx.R2 = Loads.Word((ctx.R1) + 12);
            // STR R2, [R0, #88]
            Write32(ctx.R0 + 88, ctx.R2);
            // LDR R1, [R1, #16]
            ctx.R1 = Loads.Word((ctx.R1) + 16);
            // STR R1, [R0, #92]
            Write32(ctx.R0 + 92, ctx.R1);
            uint result_370;
            uint _dispatch_372;
// Loop tail as in FUN_0203E4C4. R4 counts up to 5, then the count at [SP+4] is returned and the
// frame is popped.
resume_0203E614:
            do
            {
                Cycles += FetchCycles(0x203E600, 3, true);
                // ADD R4, #1
                ctx.R4 = ctx.R4 + 1;
                uint _op_355 = ctx.R4;
                uint _op_356 = 5;
                uint _unused_357 = _op_355 - _op_356;
                ctx.N = (int)_unused_357 < 0;
                ctx.Z = _unused_357 == 0u;
                ctx.C = _op_355 >= _op_356;
                ctx.V = (int)((_op_355 ^ _op_356) & (_op_355 ^ _unused_357)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += JumpCycles(0x203E584, true);
                    goto resume_0203E584;
                }
                Cycles += 1 + FetchCycles(0x203E600, 2, true);
                ctx.R0 = Loads.Word((ctx.R13) + 4);
                uint _unused_363 = ctx.R13;
                uint _op_364 = _unused_363;
                ctx.R1 = Read32(_op_364);
                ctx.R2 = Read32(_op_364 + 4);
                ctx.R3 = Read32(_op_364 + 8);
                ctx.R4 = Read32(_op_364 + 12);
                ctx.R5 = Read32(_op_364 + 16);
                ctx.R6 = Read32(_op_364 + 20);
                ctx.R7 = Read32(_op_364 + 24);
                result_370 = Read32(_op_364 + 28);
                Cycles -= SequentialSaving(_op_364, 8, false);
                ctx.R13 = _unused_363 + 32;
                Cycles += JumpCycles(result_370, (result_370 & 1u) != 0u);
                // returnPoint exits. Labels at or below 0x203E59E, and 0x203E5F0, are jumped to;
                // 0x203E614 repeats the loop body.
                if ((result_370 & ~1u) == returnPoint) goto L_exit;
                _dispatch_372 = result_370 & ~1u;
                if (_dispatch_372 <= 0x203E59Eu)
                {
                    switch (_dispatch_372)
                    {
                        case 0x203E584u: goto resume_0203E584;
                        case 0x203E59Eu: goto resume_0203E59E;
                    }
                    break;
                }
                if (_dispatch_372 == 0x203E5F0u) goto resume_0203E5F0;
            } while (_dispatch_372 == 0x203E614u);
            // 0x203E576 + 0xB2 = 0x203E628, so unlabeled targets from 0x203E576 to 0x203E627 raise
            // a JumpError for site 0x203E61C.
            if ((result_370 & ~1u) - 0x203E576u < 0xB2u)
            {
                throw Recomp.JumpError("FUN_0203E574", 0x203E61C, result_370);
            }
            // As in FUN_0203E4C4, targets outside this method go through IndirectJump and then
            // TailJump.
            uint _tmp_384 = ctx.R14;
            Recomp.IndirectJump(ctx, result_370);
            Recomp.TailJump(ctx, _tmp_384, returnPoint);
// Same CPSR bit 5 update from bit 0 of the return address as in FUN_0203E4C4.
L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)((result_370 & 1u) << 5), 0xff);
        }
    }
}
