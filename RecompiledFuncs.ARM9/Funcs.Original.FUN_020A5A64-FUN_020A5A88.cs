/*
 * Two routines run guest ARM9 code on a RecompContext: they read and write registers R0–R14 and
 * flags N/Z/C/V, access emulated memory through Memory and Loads, and charge Scheduler.Cycles for
 * each block. FUN_020A5A64 picks FUN_020B0034 or FUN_020B0028 by the sign of R1, then copies two
 * words from the address that callee leaves in R0 into the buffer passed in R2, and returns 0.
 * FUN_020A5A88 walks 44-byte records reached through R0. When one record's word at +8 matches a
 * fixed constant, it ends with a call to FUN_020B0008 or FUN_020A92A0; otherwise it returns 0.
 * Both keep their frame on the guest stack, and each exit other than an unwinding return pops it
 * and sends the popped address through the same return dispatch; each call site has a label that
 * the entry dispatch jumps to when a resume is pending.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0, a signed value in R1 and a destination address in R2, and
        /// returns 0 in R0; R4 and the return address are pushed to the guest stack for the
        /// routine's duration.
        /// </summary>
        public static void FUN_020A5A64(RecompContext ctx)
        {
            // Entry is noted before resume handling, so fresh and resumed entries both report it.
            Recomp.NoteEntry(34232932);
            // Clearing bit 0 lets the later comparison with the popped address ignore the Thumb
            // bit, so a return address with bit 0 set still matches the same address with bit 0
            // clear.
            uint saved_lr = ctx.R14 & 4294967294u;
            // >>> resume dispatch
            if (Recomp.HasPendingResume) {
                // Each value tested is a resume point also used at a PushActiveCall/TryResumeAt
                // pair or as a branch target below; taking one skips the push, so the frame is
                // whatever the guest stack already holds.
                if (Recomp.TakePendingResume(34232950)) {
                    goto resume_152;
                }
                if (Recomp.TakePendingResume(34232952)) {
                    goto resume_153;
                }
                if (Recomp.TakePendingResume(34232956)) {
                    goto resume_154;
                }
            }
            // <<< resume dispatch
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a60, 4, true);
            // The block is noted and scheduler events are serviced once its fetch cycles are
            // charged, before any of its memory effects.
            Recomp.NoteBlock(ctx, 34232932);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34232932);
            }
            // Pushes R4 then the return address into an 8-byte frame below R13; the pop in the
            // final block reads them back from the same offsets.
            uint old_sp_5 = ctx.R13;
            uint sp_buf_5 = (uint)(old_sp_5 - 8);
            Memory.Write32(sp_buf_5, ctx.R4);
            Memory.Write32((uint)(sp_buf_5 + 4), ctx.R14);
            // The two-word push is charged by subtracting SequentialSaving at the frame address;
            // the pop uses the same call with false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_5, 2, true);
            ctx.R13 = (uint)(old_sp_5 - 8);
            ctx.R4 = ctx.R2;
            // Compares R1 with 0: N != V after subtracting 0 means R1 is negative as a signed
            // value, e.g. 0xFFFFFFFD gives N=1, V=0 and branches to the FUN_020B0028 call, while 0
            // or a positive value falls through.
            uint rd_3 = ctx.R1;
            uint op2_3 = 0;
            uint _bitmask_3 = rd_3 - op2_3;
            ctx.N = (int)_bitmask_3 < 0;
            ctx.Z = _bitmask_3 == 0;
            ctx.C = rd_3 >= op2_3;
            ctx.V = ((int)((rd_3 ^ op2_3) & (rd_3 ^ _bitmask_3))) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232952u, true);
                goto resume_153;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a60, 5, true);
            // Non-negative path: R1 becomes R1 + word[R0+40] − 1 with flags set, e.g. R1 = 3 and a
            // stored 10 give 12; R2 keeps the loaded word and R0 is passed unchanged.
            ctx.R2 = (uint)(Loads.Word(ctx.R0 + 40));
            ctx.R1 = ctx.R1 + ctx.R2;
            uint rd_4 = ctx.R1;
            uint op2_4 = 1;
            uint _sub_4 = rd_4 - op2_4;
            ctx.N = (int)_sub_4 < 0;
            ctx.Z = _sub_4 == 0;
            ctx.C = rd_4 >= op2_4;
            ctx.V = ((int)((rd_4 ^ op2_4) & (rd_4 ^ _sub_4))) < 0;
            ctx.R1 = _sub_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0034, true);
            // The link value is the resume point plus 1, so bit 0 is set and the return code will
            // treat a return here as Thumb; each call site uses this pattern.
            ctx.R14 = 34232951;
            // The active-call bracket records the resume point; if the callee starts an unwind,
            // TryResumeAt decides whether execution continues at resume_152 or this routine
            // returns at once without popping its frame.
            Recomp.PushActiveCall(34232950);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232950)) {
                return;
            }
// After FUN_020B0034 returns, only cycles are charged before the jump to the copy block, so the
// FUN_020B0028 call is skipped.
resume_152:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34232956u, true);
            goto resume_154;
// Reached directly when R1 is negative, with R0 and R1 as passed in and the caller's R2 already in
// R4.
resume_153:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0028, true);
            ctx.R14 = 34232957;
            Recomp.PushActiveCall(34232956);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232956)) {
                return;
            }
resume_154:
            uint dest_loaded_6;
            // The do/while(false) lets a matching return break out to the CPSR write while other
            // cases jump to a label, throw, or fall out after TailJump.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5a60, 2, true) + CPUTiming.FetchCycles(34232960, 4, true);
                // Copies word 0 and word 1 at the address the callee left in R0 to R4+0 and R4+4,
                // where R4 holds the caller's R2.
                ctx.R1 = (uint)(Loads.Word(ctx.R0));
                Memory.Write32(ctx.R4, ctx.R1);
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 4));
                Memory.Write32((uint)(ctx.R4 + 4), ctx.R0);
                // R0 becomes 0 with Z=1 and N=0; C and V keep their earlier values.
                uint rd_5 = 0;
                uint rn_5 = rd_5;
                ctx.N = ((int)(int)(rn_5)) < 0;
                ctx.Z = (uint)(rn_5) == 0;
                ctx.R0 = rd_5;
                // Pop: R4 gets back the caller's value, the return address comes from frame offset
                // 4, and R13 moves up by 8, undoing the push.
                uint old_sp_6 = ctx.R13;
                uint sp_buf_6 = (uint)(old_sp_6);
                ctx.R4 = Memory.Read32(sp_buf_6);
                dest_loaded_6 = Memory.Read32((uint)(sp_buf_6 + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_6, 2, false);
                ctx.R13 = (uint)(old_sp_6 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_loaded_6, (dest_loaded_6 & 1u) != 0);
                // A popped address equal to saved_lr, bit 0 ignored, is the normal return.
                if ((dest_loaded_6 & 4294967294u) == saved_lr) {
                    break;
                }
                uint _dest_6 = dest_loaded_6 & 4294967294u;
                // Popped addresses naming one of this routine's labels continue there; any other
                // address inside this routine's range has no label to go to and raises JumpError.
                if (_dest_6 == 34232952u) {
                    goto resume_153;
                }
                if (_dest_6 == 34232956u) {
                    goto resume_154;
                }
                if ((dest_loaded_6 & 4294967294u) >= 34232934u && (dest_loaded_6 & 4294967294u) < 34232968u) {
                    throw Recomp.JumpError("FUN_020A5A64", 34232966u, dest_loaded_6);
                }
                // An address outside the routine goes to IndirectJump, and TailJump then gets the
                // R14 read before that jump together with saved_lr.
                uint ret_6 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_loaded_6);
                Recomp.TailJump(ctx, ret_6, saved_lr);
            } while (false);
            // CPSR bit 5 (the Thumb bit) is taken from bit 0 of the return address; the rest of the
            // value keeps the current CPSR.
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((dest_loaded_6 & 1u) << 5), mask: 0xff);
        }

        /// <summary>
        /// Takes an object pointer in R0, a count in R1 and a value in R2, pushes R1–R7 and the
        /// return address (32 bytes), and keeps R0 in R3, R1 in R7 and R2 in R4 throughout.
        /// </summary>
        public static void FUN_020A5A88(RecompContext ctx)
        {
            Recomp.NoteEntry(34232968);
            uint saved_lr = ctx.R14 & 4294967294u;
            // >>> resume dispatch
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34232994)) {
                    goto resume_155;
                }
                if (Recomp.TakePendingResume(34233020)) {
                    goto resume_156;
                }
                if (Recomp.TakePendingResume(34233046)) {
                    goto resume_157;
                }
                if (Recomp.TakePendingResume(34233072)) {
                    goto resume_158;
                }
                if (Recomp.TakePendingResume(34233086)) {
                    goto resume_159;
                }
                if (Recomp.TakePendingResume(34233120)) {
                    goto resume_160;
                }
                if (Recomp.TakePendingResume(34233122)) {
                    goto resume_161;
                }
            }
            // <<< resume dispatch
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a80, 11, true);
            Recomp.NoteBlock(ctx, 34232968);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34232968);
            }
            // The slots at sp+0, +4 and +8 hold the pushed R1–R3 but are reused as scratch (index
            // at +4, loop product at +8, a computed value at +0), so each pop reloads R1–R3 with
            // what those slots hold at exit, while R4–R7 and the return address come back as
            // pushed.
            uint old_sp_8 = ctx.R13;
            uint sp_buf_8 = (uint)(old_sp_8 - 32);
            Memory.Write32(sp_buf_8, ctx.R1);
            Memory.Write32((uint)(sp_buf_8 + 4), ctx.R2);
            Memory.Write32((uint)(sp_buf_8 + 8), ctx.R3);
            Memory.Write32((uint)(sp_buf_8 + 12), ctx.R4);
            Memory.Write32((uint)(sp_buf_8 + 16), ctx.R5);
            Memory.Write32((uint)(sp_buf_8 + 20), ctx.R6);
            Memory.Write32((uint)(sp_buf_8 + 24), ctx.R7);
            Memory.Write32((uint)(sp_buf_8 + 28), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_8, 8, true);
            ctx.R13 = (uint)(old_sp_8 - 32);
            ctx.R3 = ctx.R0;
            ctx.R7 = ctx.R1;
            // Index = word[R3+100] − R1 − 1, stored at sp+4; e.g. a stored 5 and R1 = 2 give 2. R6
            // starts as word[R3+40] and the loop below reduces it.
            ctx.R1 = (uint)(Loads.Word(ctx.R3 + 100));
            ctx.R4 = ctx.R2;
            ctx.R0 = (uint)(ctx.R1 - ctx.R7);
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
            ctx.R6 = (uint)(Loads.Word(ctx.R3 + 40));
            uint rd_12 = ctx.R0;
            uint op2_12 = ctx.R1;
            uint _bitmask_12 = rd_12 - op2_12;
            // Unsigned compare of the index with word[R3+100]: when R1 + 1 exceeds that count the
            // subtraction wraps, e.g. count 5 and R1 = 5 give 0xFFFFFFFF, and the routine exits
            // with R0 = 0; a count of 0 always exits here.
            ctx.C = rd_12 >= op2_12;
            ctx.V = ((int)((rd_12 ^ op2_12) & (rd_12 ^ _bitmask_12))) < 0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34233122u, true);
                goto resume_161;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5a80, 1, true) + CPUTiming.FetchCycles(34232992, 1, true);
            // Counter R2 starts at 0 and the test sits at resume_156, so R1 = 0 runs no
            // iterations.
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233020u, true);
            goto resume_156;
// Loop body: subtracts from R6 the word at base + (count − R2) × 44 − 20, with base = word[R3+96]
// and count = R1 = word[R3+100]; that is field +24 of record count − R2 − 1. With count 5 and R7 =
// 2 it reads base+200 then base+156, walking the last R7 records backward.
resume_155:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5aa0, 13, true);
            Recomp.NoteBlock(ctx, 34232994);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34232994);
            }
            ctx.R0 = (uint)(Loads.Word(ctx.R3 + 96));
            ctx.R5 = 44;
            ctx.R12 = ctx.R0;
            ctx.R0 = ctx.R1 - ctx.R2;
            ctx.R5 = ctx.R0 * ctx.R5;
            // The product round-trips through sp+8 before the add, with R12 holding the base
            // meanwhile.
            Memory.Write32((uint)(ctx.R13 + 8), ctx.R5);
            ctx.R0 = (uint)(Loads.Word(ctx.R13 + 8));
            ctx.R5 = ctx.R12;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R0 - 20;
            ctx.R0 = (uint)(Loads.Word(ctx.R0));
            ctx.R2 = ctx.R2 + 1;
            ctx.R6 = ctx.R6 - ctx.R0;
resume_156:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5aa0, 2, true);
            uint rd_14 = ctx.R2;
            uint op2_14 = ctx.R7;
            // Unsigned R2 < R7 repeats the body.
            ctx.C = rd_14 >= op2_14;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232994u, true);
                goto resume_155;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5ac0, 9, true);
            // Selects record base + index × 44 using the index saved at sp+4 and compares its word
            // at +8 with a constant loaded as a literal, whose load ReadWordCycles charges.
            ctx.R0 = (uint)(Loads.Word(ctx.R13 + 4));
            ctx.R1 = 44;
            ctx.R2 = (uint)(Loads.Word(ctx.R3 + 96));
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = ctx.R2 + ctx.R1;
            ctx.R2 = (uint)(Loads.Word(ctx.R0 + 8));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34233128u);
            ctx.R1 = 134217984;
            uint rn_14 = ctx.R2;
            uint op2_15 = ctx.R1;
            uint _bitmask_15 = rn_14 - op2_15;
            ctx.Z = _bitmask_15 == 0;
            ctx.C = rn_14 >= op2_15;
            ctx.V = ((int)((rn_14 ^ op2_15) & (rn_14 ^ _bitmask_15))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34233046u, true);
            }
            else
            {
                // Mismatch: returns 0 through the shared pop and return dispatch.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5ac0, 2, true);
                uint rd_16 = 0;
                uint rn_16 = rd_16;
                ctx.N = ((int)(int)(rn_16)) < 0;
                ctx.Z = (uint)(rn_16) == 0;
                ctx.R0 = rd_16;
                uint old_sp_18 = ctx.R13;
                uint sp_buf_18 = (uint)(old_sp_18);
                ctx.R1 = Memory.Read32(sp_buf_18);
                ctx.R2 = Memory.Read32((uint)(sp_buf_18 + 4));
                ctx.R3 = Memory.Read32((uint)(sp_buf_18 + 8));
                ctx.R4 = Memory.Read32((uint)(sp_buf_18 + 12));
                ctx.R5 = Memory.Read32((uint)(sp_buf_18 + 16));
                ctx.R6 = Memory.Read32((uint)(sp_buf_18 + 20));
                ctx.R7 = Memory.Read32((uint)(sp_buf_18 + 24));
                uint dest_loaded_18 = Memory.Read32((uint)(sp_buf_18 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_18, 8, false);
                ctx.R13 = (uint)(old_sp_18 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_loaded_18, (dest_loaded_18 & 1u) != 0);
                if ((dest_loaded_18 & 4294967294u) != saved_lr) {
                    uint _dest_18 = dest_loaded_18 & 4294967294u;
                    if (_dest_18 == 34232994u) {
                        goto resume_155;
                    }
                    if (_dest_18 == 34233020u) {
                        goto resume_156;
                    }
                    if (_dest_18 == 34233046u) {
                        goto resume_157;
                    }
                    if (_dest_18 == 34233086u) {
                        goto resume_159;
                    }
                    if (_dest_18 == 34233122u) {
                        goto resume_161;
                    }
                    // The JumpError argument differs per exit site, but all four exits check the
                    // same range.
                    if ((dest_loaded_18 & 4294967294u) >= 34232970u && (dest_loaded_18 & 4294967294u) < 34233132u) {
                        throw Recomp.JumpError("FUN_020A5A88", 34233044u, dest_loaded_18);
                    }
                    uint ret_18 = ctx.R14;
                    Recomp.IndirectJump(ctx, dest_loaded_18);
                    Recomp.TailJump(ctx, ret_18, saved_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((dest_loaded_18 & 1u) << 5), mask: 0xff);
                return;
            }
// Match: R1 = word[record+12], R5 = word[R1+40], and R2 = word[R5+80] is compared signed with R4;
// R2 ≤ R4 takes the FUN_020A92A0 path, otherwise FUN_020B0008 is called. R0 still holds the record
// address on both paths.
resume_157:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5ac0, 5, true);
            ctx.R1 = (uint)(Loads.Word(ctx.R0 + 12));
            ctx.R5 = (uint)(Loads.Word(ctx.R1 + 40));
            ctx.R2 = (uint)(Loads.Word(ctx.R5 + 80));
            uint rd_20 = ctx.R2;
            uint rn_20 = ctx.R4;
            uint op2_20 = rn_20;
            uint _bitmask_20 = rd_20 - op2_20;
            ctx.N = (int)_bitmask_20 < 0;
            ctx.Z = _bitmask_20 == 0;
            ctx.V = ((int)((rd_20 ^ op2_20) & (rd_20 ^ _bitmask_20))) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34233086u, true);
                goto resume_159;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5ae0, 8, true);
            // Takes entry R4 (8 bytes each) of the table at word[R1+44], reads its word at +4,
            // then that object's word at +24 as R1; R0 gets the object pointer from R3 with flags
            // set.
            ctx.R2 = (uint)(Loads.Word(ctx.R1 + 44));
            ctx.R1 = ctx.R4 << 3;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R1 = (uint)(Loads.Word(ctx.R1 + 4));
            uint rd_21 = ctx.R3;
            uint op2_21 = 0;
            uint _add_21 = rd_21 + op2_21;
            ctx.N = (int)_add_21 < 0;
            ctx.Z = _add_21 == 0;
            ctx.C = _add_21 < rd_21;
            ctx.V = ((int)((rd_21 ^ _add_21) & (op2_21 ^ _add_21))) < 0;
            ctx.R0 = _add_21;
            ctx.R1 = (uint)(Loads.Word(ctx.R1 + 24));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0008, true);
            ctx.R14 = 34233073;
            Recomp.PushActiveCall(34233072);
            Funcs.FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233072)) {
                return;
            }
// Returns word[word[R5+84] + R4 × 20 + 8] + 28 in R0, using R4 as it stands after the call; e.g.
// R4 = 3 reads offset 68 from that table base.
resume_158:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5ae0, 7, true);
            ctx.R0 = 20;
            ctx.R1 = (uint)(Loads.Word(ctx.R5 + 84));
            ctx.R0 = ctx.R4 * ctx.R0;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)(Loads.Word(ctx.R0 + 8));
            uint rn_21 = ctx.R0;
            uint op2_22 = 28;
            uint _add_22 = rn_21 + op2_22;
            ctx.N = (int)_add_22 < 0;
            ctx.Z = _add_22 == 0;
            ctx.C = _add_22 < rn_21;
            ctx.V = ((int)((rn_21 ^ _add_22) & (op2_22 ^ _add_22))) < 0;
            ctx.R0 = _add_22;
            // Same pop and return dispatch as the mismatch exit; the flags from the +28 add are
            // left as set.
            uint old_sp_23 = ctx.R13;
            uint sp_buf_23 = (uint)(old_sp_23);
            ctx.R1 = Memory.Read32(sp_buf_23);
            ctx.R2 = Memory.Read32((uint)(sp_buf_23 + 4));
            ctx.R3 = Memory.Read32((uint)(sp_buf_23 + 8));
            ctx.R4 = Memory.Read32((uint)(sp_buf_23 + 12));
            ctx.R5 = Memory.Read32((uint)(sp_buf_23 + 16));
            ctx.R6 = Memory.Read32((uint)(sp_buf_23 + 20));
            ctx.R7 = Memory.Read32((uint)(sp_buf_23 + 24));
            uint dest_loaded_23 = Memory.Read32((uint)(sp_buf_23 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_23, 8, false);
            ctx.R13 = (uint)(old_sp_23 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_loaded_23, (dest_loaded_23 & 1u) != 0);
            if ((dest_loaded_23 & 4294967294u) != saved_lr) {
                uint _dest_23 = dest_loaded_23 & 4294967294u;
                if (_dest_23 == 34232994u) {
                    goto resume_155;
                }
                if (_dest_23 == 34233020u) {
                    goto resume_156;
                }
                if (_dest_23 == 34233046u) {
                    goto resume_157;
                }
                if (_dest_23 == 34233086u) {
                    goto resume_159;
                }
                if (_dest_23 == 34233122u) {
                    goto resume_161;
                }
                if ((dest_loaded_23 & 4294967294u) >= 34232970u && (dest_loaded_23 & 4294967294u) < 34233132u) {
                    throw Recomp.JumpError("FUN_020A5A88", 34233084u, dest_loaded_23);
                }
                uint ret_23 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_loaded_23);
                Recomp.TailJump(ctx, ret_23, saved_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((dest_loaded_23 & 1u) << 5), mask: 0xff);
            return;
// R1 = word[record] − (R5 + 100), divided by 8 rounding toward zero: (R1 asr 2) >> 29 is 7 for
// negative R1 and 0 otherwise, added before the asr 3. E.g. 24 gives 3; −12 gives (−12 + 7) asr 3
// = −1. The result minus 1 is written to the word at R13.
resume_159:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020a5ae0, 1, true) + CPUTiming.FetchCycles(34233088, 16, true);
            ctx.R1 = (uint)(Loads.Word(ctx.R0));
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 100;
            ctx.R1 = ctx.R1 - ctx.R0;
            ctx.R0 = (uint)(unchecked((int)ctx.R1 >> 2));
            ctx.R0 = ctx.R0 >> 29;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)(unchecked((int)ctx.R0 >> 3));
            // Arguments for FUN_020A92A0: R0 = R5, R1 = the object from R3, R2 = the loop's
            // running R6, and R3 = R4 − word[R5+80] with flags set, where that word was at most R4
            // (signed) to reach this path.
            ctx.R4 = ctx.R4 - ctx.R2;
            ctx.R0 = ctx.R0 - 1;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = ctx.R3;
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R6;
            uint rd_25 = ctx.R4;
            uint op2_25 = 0;
            uint _add_25 = rd_25 + op2_25;
            ctx.N = (int)_add_25 < 0;
            ctx.Z = _add_25 == 0;
            ctx.C = _add_25 < rd_25;
            ctx.V = ((int)((rd_25 ^ _add_25) & (op2_25 ^ _add_25))) < 0;
            ctx.R3 = _add_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a92a0, true);
            ctx.R14 = 34233121;
            Recomp.PushActiveCall(34233120);
            Funcs.FUN_020A92A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34233120)) {
                return;
            }
// Returns whatever FUN_020A92A0 left in R0; since the slot at R13 was overwritten, the pop puts
// that computed value into R1.
resume_160:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34233120u, 1, true);
            uint old_sp_29 = ctx.R13;
            uint sp_buf_29 = (uint)(old_sp_29);
            ctx.R1 = Memory.Read32(sp_buf_29);
            ctx.R2 = Memory.Read32((uint)(sp_buf_29 + 4));
            ctx.R3 = Memory.Read32((uint)(sp_buf_29 + 8));
            ctx.R4 = Memory.Read32((uint)(sp_buf_29 + 12));
            ctx.R5 = Memory.Read32((uint)(sp_buf_29 + 16));
            ctx.R6 = Memory.Read32((uint)(sp_buf_29 + 20));
            ctx.R7 = Memory.Read32((uint)(sp_buf_29 + 24));
            uint dest_loaded_29 = Memory.Read32((uint)(sp_buf_29 + 28));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_29, 8, false);
            ctx.R13 = (uint)(old_sp_29 + 32);
            Scheduler.Cycles += CPUTiming.JumpCycles(dest_loaded_29, (dest_loaded_29 & 1u) != 0);
            if ((dest_loaded_29 & 4294967294u) != saved_lr) {
                uint _dest_29 = dest_loaded_29 & 4294967294u;
                if (_dest_29 == 34232994u) {
                    goto resume_155;
                }
                if (_dest_29 == 34233020u) {
                    goto resume_156;
                }
                if (_dest_29 == 34233046u) {
                    goto resume_157;
                }
                if (_dest_29 == 34233086u) {
                    goto resume_159;
                }
                if (_dest_29 == 34233122u) {
                    goto resume_161;
                }
                if ((dest_loaded_29 & 4294967294u) >= 34232970u && (dest_loaded_29 & 4294967294u) < 34233132u) {
                    throw Recomp.JumpError("FUN_020A5A88", 34233120u, dest_loaded_29);
                }
                uint ret_29 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_loaded_29);
                Recomp.TailJump(ctx, ret_29, saved_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((dest_loaded_29 & 1u) << 5), mask: 0xff);
            return;
// Early-exit target: returns 0 with the same pop and dispatch; a popped address naming this label
// restarts the block.
resume_161:
            uint dest_loaded_31;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020a5b20, 2, true);
                uint rd_30 = 0;
                uint rn_30 = rd_30;
                ctx.N = ((int)(int)(rn_30)) < 0;
                ctx.Z = (uint)(rn_30) == 0;
                ctx.R0 = rd_30;
                uint old_sp_31 = ctx.R13;
                uint sp_buf_31 = (uint)(old_sp_31);
                ctx.R1 = Memory.Read32(sp_buf_31);
                ctx.R2 = Memory.Read32((uint)(sp_buf_31 + 4));
                ctx.R3 = Memory.Read32((uint)(sp_buf_31 + 8));
                ctx.R4 = Memory.Read32((uint)(sp_buf_31 + 12));
                ctx.R5 = Memory.Read32((uint)(sp_buf_31 + 16));
                ctx.R6 = Memory.Read32((uint)(sp_buf_31 + 20));
                ctx.R7 = Memory.Read32((uint)(sp_buf_31 + 24));
                dest_loaded_31 = Memory.Read32((uint)(sp_buf_31 + 28));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_buf_31, 8, false);
                ctx.R13 = (uint)(old_sp_31 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(dest_loaded_31, (dest_loaded_31 & 1u) != 0);
                if ((dest_loaded_31 & 4294967294u) == saved_lr) {
                    break;
                }
                uint _dest_31 = dest_loaded_31 & 4294967294u;
                if (_dest_31 == 34232994u) {
                    goto resume_155;
                }
                if (_dest_31 == 34233020u) {
                    goto resume_156;
                }
                if (_dest_31 == 34233046u) {
                    goto resume_157;
                }
                if (_dest_31 == 34233086u) {
                    goto resume_159;
                }
                if (_dest_31 == 34233122u) {
                    goto resume_161;
                }
                if ((dest_loaded_31 & 4294967294u) >= 34232970u && (dest_loaded_31 & 4294967294u) < 34233132u) {
                    throw Recomp.JumpError("FUN_020A5A88", 34233124u, dest_loaded_31);
                }
                uint ret_31 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_loaded_31);
                Recomp.TailJump(ctx, ret_31, saved_lr);
            } while (false);
            // Reached both after a matching return and after TailJump, since the loop body runs
            // once.
            ctx.WriteCPSR((ctx.CPSR & (~0x20u)) | ((dest_loaded_31 & 1u) << 5), mask: 0xff);
        }
    }
}
