/*
 * Models one guest routine on the emulated ARM9 CPU. It reads an index from a global block and
 * checks a flag word and a flag byte in a table of 176-byte-stride records for that index.
 * Depending on the first callee's result, the second argument and a selector in the third
 * argument, it may call FUN_02087204 with a code of 141, 142, 143, 147, 148 or 149, and may call
 * FUN_02087700 and FUN_02089444. It also writes status fields at offsets 14 and 16 of the
 * structure passed in R0. All state lives in ctx registers and flags and in emulated memory, and
 * Scheduler.Cycles is charged for fetches, loads and branches. R3–R7 and LR are saved on the
 * emulated stack on entry, and every exit path pops them back, then returns, continues at a label
 * in this body, or hands off through IndirectJump/TailJump.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x0208B130
            public static void FUN_0208B130(RecompContext ctx) {
                // 34124080 is 0x0208B130, the entry address this routine is noted under; every
                // other address constant in the body is an offset from it, and label names spell
                // the same numbers in hex.
                Recomp.NoteEntry(34124080U);
                // The caller's LR with bit 0 cleared; a popped return address equal to this value
                // is treated as an ordinary return to the caller and ends at l_ald_blx_out.
                uint return_address = ctx.R14 & 4294967294U;
                // Holds the raw word popped as the return address so its bit 0 can set the Thumb
                // bit at exit; it stays 0 on paths that leave through ret without popping.
                uint popped_return = 0;
                // A pending resume restarts the body mid-way: each address tested is a label below
                // (for example 34124116 is 0x0208B154), and jumping there skips the cycle charge,
                // event check and register push, so the stack frame must already be in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34124116U)) {
                        goto L_0208B154;
                    }

                    if (Recomp.TakePendingResume(34124126U)) {
                        goto L_0208B15E;
                    }

                    if (Recomp.TakePendingResume(34124132U)) {
                        goto L_0208B164;
                    }

                    if (Recomp.TakePendingResume(34124164U)) {
                        goto L_0208B184;
                    }

                    if (Recomp.TakePendingResume(34124172U)) {
                        goto L_0208B18C;
                    }

                    if (Recomp.TakePendingResume(34124182U)) {
                        goto L_0208B196;
                    }

                    if (Recomp.TakePendingResume(34124208U)) {
                        goto L_0208B1B0;
                    }

                    if (Recomp.TakePendingResume(34124212U)) {
                        goto L_0208B1B4;
                    }

                    if (Recomp.TakePendingResume(34124214U)) {
                        goto L_0208B1B6;
                    }

                    if (Recomp.TakePendingResume(34124224U)) {
                        goto L_0208B1C0;
                    }

                    if (Recomp.TakePendingResume(34124250U)) {
                        goto L_0208B1DA;
                    }

                    if (Recomp.TakePendingResume(34124254U)) {
                        goto L_0208B1DE;
                    }

                    if (Recomp.TakePendingResume(34124256U)) {
                        goto L_0208B1E0;
                    }

                    if (Recomp.TakePendingResume(34124262U)) {
                        goto L_0208B1E6;
                    }

                    if (Recomp.TakePendingResume(34124266U)) {
                        goto L_0208B1EA;
                    }

                    if (Recomp.TakePendingResume(34124294U)) {
                        goto L_0208B206;
                    }

                    if (Recomp.TakePendingResume(34124296U)) {
                        goto L_0208B208;
                    }

                    if (Recomp.TakePendingResume(34124306U)) {
                        goto L_0208B212;
                    }

                    if (Recomp.TakePendingResume(34124314U)) {
                        goto L_0208B21A;
                    }

                    if (Recomp.TakePendingResume(34124320U)) {
                        goto L_0208B220;
                    }

                    if (Recomp.TakePendingResume(34124324U)) {
                        goto L_0208B224;
                    }
                }

                // Charges the fetch of the opening instructions; after noting the block, scheduled
                // events run first if the cycle count has reached the next event time.
                Scheduler.Cycles += CPUTiming.FetchCycles(34124064U, 8, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34124096U, 6, true);
                Recomp.NoteBlock(ctx, 34124080U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34124080U);
                }

                // Pushes R3, R4, R5, R6, R7 and LR into 24 bytes below SP, lowest register at the
                // lowest address; every epilogue reads the six words back from these same offsets,
                // so the layout and order must stay matched.
                uint sp_display_list_begin = (uint)(ctx.R13);
                uint cur_sp = sp_display_list_begin;
                cur_sp = cur_sp - 24U;
                Write32(cur_sp, (uint)(ctx.R3));
                Write32(cur_sp + 4U, (uint)(ctx.R4));
                Write32(cur_sp + 8U, (uint)(ctx.R5));
                Write32(cur_sp + 12U, (uint)(ctx.R6));
                Write32(cur_sp + 16U, (uint)(ctx.R7));
                Write32(cur_sp + 20U, (uint)(ctx.R14));
                // The six consecutive stores earn a sequential-access discount, subtracted after
                // the writes; SP is lowered only once all six words are stored.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(cur_sp, 6, true);
                ctx.R13 = sp_display_list_begin - 24U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124336U); /* ldr_lit */
                // R6 holds the base of a global block for the rest of the body; the words at
                // R6+100 and R6+104 are read again later as record indices.
                ctx.R6 = 35282072U;
                // Arguments move into the saved registers: R4 keeps the first argument (the
                // structure written at +14 and +16), R7 the second (compared with the first
                // callee's result) and R5 the third (the selector tested against 1, 2 and 5).
                ctx.R4 = ctx.R0;
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R7 = ctx.R1;
                ctx.R5 = ctx.R2;
                // Adding 0 copies the index into R2 and sets C and V the way the add instruction
                // does; with a zero addend both always come out false.
                uint add_temp = (uint)(ctx.R0);
                uint add_temp_0 = (uint)(0U);
                uint add_temp_1 = add_temp + add_temp_0;
                ctx.C = add_temp_1 < add_temp;
                ctx.V = (int)((add_temp ^ add_temp_1) & (add_temp_0 ^ add_temp_1)) < 0;
                ctx.R2 = add_temp_1;
                // Records are 176 bytes apart. For example, index 3 gives R2 = 528, so the flag
                // word read is at 35282672 + 528 = 35283200.
                ctx.R1 = 176U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124340U); /* ldr_lit */
                ctx.R0 = 35282672U;
                uint mul_temp = (uint)(ctx.R1 * ctx.R2);
                ctx.R2 = mul_temp;
                ctx.R1 = (uint)(Loads.Word(ctx.R0 + ctx.R2));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124344U); /* ldr_lit */
                // If any bit of this mask is set in the record word, the routine skips all calls
                // and takes the early exit at L_0208B154.
                ctx.R0 = 268435515U;
                ulong and_temp = (ulong)(ctx.R0 & ctx.R1);
                ctx.Z = (uint)and_temp == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124116U, true); /* b */
                    goto L_0208B154;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124096U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124348U); /* ldr_lit */
                // This byte sits two bytes below the record word (35282670 against 35282672).
                // Nonzero continues to the main path at L_0208B15E; zero falls through into the
                // same early exit as a set mask bit.
                ctx.R0 = 35282670U;
                ctx.R0 = (uint)(Read8(ctx.R0 + ctx.R2));
                ulong sub_temp = (ulong)(ctx.R0);
                ulong sub_temp_0 = (ulong)(0U);
                ulong sub_temp_1 = sub_temp - sub_temp_0;
                ctx.Z = (uint)sub_temp_1 == 0U;
                ctx.C = sub_temp >= sub_temp_0;
                ctx.V = (int)((sub_temp ^ sub_temp_0) & (sub_temp ^ sub_temp_1)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124126U, true); /* b */
                    goto L_0208B15E;
                }
                // Early exit: stores 10 in the byte at R4+14 and 0 in the halfword at R4+16, then
                // returns without calling anything.
                L_0208B154:
                /* stall: ldr/str 8 cycles */
                Scheduler.Cycles += 1L;
                Scheduler.Cycles += CPUTiming.FetchCycles(34124096U, 5, true);
                ctx.R0 = 10U;
                Write8(ctx.R4 + 14U, (byte)(ctx.R0));
                // The 16-bit immediate move also sets N and Z from the value, so here N is false
                // and Z is true.
                ushort mov16_tmp1 = (ushort)(0U);
                ctx.N = (short)mov16_tmp1 < 0;
                ctx.Z = mov16_tmp1 == 0U;
                ctx.R0 = mov16_tmp1;
                Write16(ctx.R4 + 16U, (ushort)(ctx.R0));
                // Restores R3–R7 from the frame pushed at entry; the sixth word is the return
                // address, and SP rises by 24 only after all six reads.
                uint sp_pop_load_sp = (uint)(ctx.R13);
                uint pop_in_sp = sp_pop_load_sp;
                ctx.R3 = (uint)(Read32(pop_in_sp));
                ctx.R4 = (uint)(Read32(pop_in_sp + 4U));
                ctx.R5 = (uint)(Read32(pop_in_sp + 8U));
                ctx.R6 = (uint)(Read32(pop_in_sp + 12U));
                ctx.R7 = (uint)(Read32(pop_in_sp + 16U));
                uint return_address_0 = popped_return = (uint)(Read32(pop_in_sp + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_in_sp, 6, false);
                ctx.R13 = sp_pop_load_sp + 24U;
                // The branch is charged in Thumb or ARM timing according to bit 0 of the popped
                // address.
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_0, (return_address_0 & 1U) != 0U);
                // An ordinary return lands on the address the caller passed in LR, so control goes
                // straight to the Thumb-bit update and leaves.
                if ((return_address_0 & 4294967294U) == return_address) {
     goto l_ald_blx_out;
                }
                // A popped address that names one of this function's labels continues inside this
                // body rather than leaving it.
                switch (return_address_0 & 4294967294U) {
                case 34124116U: goto L_0208B154;
                case 34124126U: goto L_0208B15E;
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124208U: goto L_0208B1B0;
                case 34124214U: goto L_0208B1B6;
                case 34124250U: goto L_0208B1DA;
                case 34124256U: goto L_0208B1E0;
                case 34124262U: goto L_0208B1E6;
                case 34124266U: goto L_0208B1EA;
                case 34124296U: goto L_0208B208;
                case 34124306U: goto L_0208B212;
                case 34124314U: goto L_0208B21A;
                case 34124320U: goto L_0208B220;
                case 34124324U: goto L_0208B224;
                default: break;
                }
                // Any other address from 34124082 up to 34124351 (34124082 + 270 − 1) lies inside
                // this body without being a known label and throws JumpError; for example,
                // 34124200 gives 118, which is below 270.
                if ((return_address_0 & 4294967294U) - 34124082U < 270U) {
                    throw Recomp.JumpError("FUN_0208B130", 34124124U, return_address_0);
                }
                // An address outside the body is treated as a jump elsewhere: IndirectJump runs
                // the target, then TailJump gets the LR value read before that call plus this
                // routine's own return address.
                uint ald_blx_23708_return_address = ctx.R14;
                {
                    Recomp.IndirectJump(ctx, return_address_0);
                }
                Recomp.TailJump(ctx, ald_blx_23708_return_address, return_address);
                l_ald_blx_out:
                ctx.WriteCPSR(ctx.CPSR & ~(1U << 5) | (popped_return & 0x1U) << 5, 255);
                goto ret;
                // Main path: FUN_02087190 is called with R0 = 100, and its R0 result is compared
                // with the second argument at L_0208B164.
                L_0208B15E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124096U, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34124128U, 2, true);
                ushort mov16_tmp1_0 = (ushort)(100U);
                ctx.N = (short)mov16_tmp1_0 < 0;
                ctx.Z = mov16_tmp1_0 == 0U;
                ctx.R0 = mov16_tmp1_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107792U, true); /* bl_self */
                // LR is set to the resume address with bit 0 set (34124132 | 1), marking the
                // return as Thumb; the same pattern precedes every call below.
                ctx.R14 = 34124133U;
                // Each call is bracketed by PushActiveCall/PopActiveCall with its resume address.
                // If the runtime is unwinding afterwards and TryResumeAt does not accept that
                // address, the body exits through ret without popping its frame.
                Recomp.PushActiveCall(34124132U);
                Funcs.FUN_02087190(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124132U)) {
                    goto ret;
                }
                L_0208B164:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124128U, 2, true);
                // Signed comparison of the callee result with R7: N == V means R0 >= R7, which
                // goes to L_0208B208. For example, R0 = 5 and R7 = 8 give −3, so N is set, V is
                // clear, and the path continues to the selector test.
                ulong sub_temp_2 = (ulong)(ctx.R0);
                ulong sub_temp_3 = (ulong)(ctx.R7);
                ulong sub_temp_4 = sub_temp_2 - sub_temp_3;
                ctx.N = (int)(uint)sub_temp_4 < 0;
                ctx.V = (int)((sub_temp_2 ^ sub_temp_3) & (sub_temp_2 ^ sub_temp_4)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124296U, true); /* b */
                    goto L_0208B208;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124128U, 2, true); /* cmp_imm */
                // Unsigned test of the selector: C set with Z clear means R5 > 5, which goes
                // straight to L_0208B1EA without calling FUN_02087204. Negative selectors count as
                // large unsigned values and go there too.
                ulong sub_temp_5 = (ulong)(ctx.R5);
                ulong sub_temp_6 = (ulong)(5U);
                ulong sub_temp_7 = sub_temp_5 - sub_temp_6;
                ctx.Z = (uint)sub_temp_7 == 0U;
                ctx.C = sub_temp_5 >= sub_temp_6;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124266U, true); /* b */
                    goto L_0208B1EA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124128U, 6, true);
                // Table dispatch for selectors 0–5: R0 = 2*R5 + 34124146, and the halfword at R0 +
                // 6 is read, which is entry R5 of a halfword table starting at 34124152. For
                // example, R5 = 2 reads 34124156.
                uint add_temp_2 = (uint)(ctx.R5);
                uint add_temp_3 = (uint)(ctx.R5);
                uint add_temp_4 = add_temp_2 + add_temp_3;
                ctx.V = (int)((add_temp_2 ^ add_temp_4) & (add_temp_3 ^ add_temp_4)) < 0;
                ctx.R0 = add_temp_4;
                ctx.R0 = unchecked(ctx.R0 + 34124146U);
                ctx.R0 = (uint)(Loads.Halfword(ctx.R0 + 6U));
                // Shifting left 16 and then arithmetically right 16 sign-extends the table entry,
                // so a negative entry would jump backwards; C gets bit 15 of the entry.
                ctx.R0 = ctx.R0 << 16;
                uint asr_temp = (uint)((int)(ctx.R0) >> 16);
                ctx.C = (ctx.R0 & 0x8000U) != 0U;
                ctx.R0 = asr_temp;
                // The target is 34124154 plus the entry; for example, an entry of 10 gives
                // 34124164, which is L_0208B184. Only the five listed targets are accepted, and
                // any other value throws SwitchError.
                uint jump_temp = 34124154U + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_temp, true); /* ald_blx_tbh_indirect */
                switch (jump_temp & 4294967294U) {
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124214U: goto L_0208B1B6;
                case 34124256U: goto L_0208B1E0;
                case 34124266U: goto L_0208B1EA;
                default: break;
                }
                throw Recomp.SwitchError("FUN_0208B130", 34124150U, jump_temp);
                // Sets FUN_02087204's arguments to the word at R6+100, 0 and code 143, then joins
                // the shared call at L_0208B1E6.
                L_0208B184:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124160U, 4, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 0U;
                ushort mov16_tmp1_1 = (ushort)(143U);
                ctx.N = (short)mov16_tmp1_1 < 0;
                ctx.Z = mov16_tmp1_1 == 0U;
                ctx.R2 = mov16_tmp1_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34124262U, true); /* b */
                goto L_0208B1E6;
                L_0208B18C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124160U, 5, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 0U;
                ushort mov16_tmp1_2 = (ushort)(147U);
                ctx.N = (short)mov16_tmp1_2 < 0;
                ctx.Z = mov16_tmp1_2 == 0U;
                ctx.R2 = mov16_tmp1_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908U, true);
                ctx.R14 = 34124183U;
                Recomp.PushActiveCall(34124182U);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124182U)) {
                    goto ret;
                }
                L_0208B196:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124160U, 5, true);
                // Stores 2 in the byte at R4+14; the halfword at +16 is left as it was. The record
                // is then chosen with the word at R6+104 instead of R6+100, using the same
                // 176-byte stride.
                Scheduler.Cycles += CPUTiming.FetchCycles(34124192U, 6, true); /* store8 */
                ctx.R0 = 2U;
                Write8(ctx.R4 + 14U, (byte)(ctx.R0));
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 104U));
                ctx.R1 = 176U;
                uint add_temp_5 = (uint)(ctx.R0);
                uint add_temp_6 = (uint)(0U);
                uint add_temp_7 = add_temp_5 + add_temp_6;
                ctx.C = add_temp_7 < add_temp_5;
                ctx.V = (int)((add_temp_5 ^ add_temp_7) & (add_temp_6 ^ add_temp_7)) < 0;
                ctx.R2 = add_temp_7;
                uint mul_temp_0 = (uint)(ctx.R1 * ctx.R2);
                ctx.R2 = mul_temp_0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124340U); /* ldr_lit */
                ctx.R1 = 35282672U;
                ctx.R2 = (uint)(Loads.Word(ctx.R1 + ctx.R2));
                // Bit 0 of that record word decides the next step: if set, FUN_02087700 is
                // skipped; if clear, it is called with R0 = the R6+104 word, R1 = 1 and R2 = the
                // record word.
                ctx.R1 = 1U;
                ulong and_temp_0 = (ulong)(ctx.R1 & ctx.R2);
                ctx.N = (int)(uint)and_temp_0 < 0;
                ctx.Z = (uint)and_temp_0 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124208U, true); /* b */
                    goto L_0208B1B0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124192U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34109184U, true); /* bl_self */
                ctx.R14 = 34124209U;
                Recomp.PushActiveCall(34124208U);
                Funcs.FUN_02087700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124208U)) {
                    goto ret;
                }
                L_0208B1B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124192U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34116676U, true);
                ctx.R14 = 34124213U;
                Recomp.PushActiveCall(34124212U);
                Funcs.FUN_02089444(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124212U)) {
                    goto ret;
                }
                L_0208B1B4:
                /* stall: ldr/str 8 cycles */
                Scheduler.Cycles += 1L;
                Scheduler.Cycles += CPUTiming.FetchCycles(34124192U, 1, true); /* pop */
                // Same epilogue as after the early exit; only the address reported by JumpError
                // differs, and this copy ends with an explicit jump to the Thumb-bit update after
                // TailJump.
                uint sp_pop_load_foo_0 = (uint)(ctx.R13);
                uint pop_in_foo_0 = sp_pop_load_foo_0;
                ctx.R3 = (uint)(Read32(pop_in_foo_0));
                ctx.R4 = (uint)(Read32(pop_in_foo_0 + 4U));
                ctx.R5 = (uint)(Read32(pop_in_foo_0 + 8U));
                ctx.R6 = (uint)(Read32(pop_in_foo_0 + 12U));
                ctx.R7 = (uint)(Read32(pop_in_foo_0 + 16U));
                uint return_address_1 = popped_return = (uint)(Read32(pop_in_foo_0 + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_in_foo_0, 6, false);
                ctx.R13 = sp_pop_load_foo_0 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_1, (return_address_1 & 1U) != 0U);
                if ((return_address_1 & 4294967294U) == return_address) {
     goto l_ald_blx_out;
                }
                switch (return_address_1 & 4294967294U) {
                case 34124116U: goto L_0208B154;
                case 34124126U: goto L_0208B15E;
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124208U: goto L_0208B1B0;
                case 34124214U: goto L_0208B1B6;
                case 34124250U: goto L_0208B1DA;
                case 34124256U: goto L_0208B1E0;
                case 34124262U: goto L_0208B1E6;
                case 34124266U: goto L_0208B1EA;
                case 34124296U: goto L_0208B208;
                case 34124306U: goto L_0208B212;
                case 34124314U: goto L_0208B21A;
                case 34124320U: goto L_0208B220;
                case 34124324U: goto L_0208B224;
                default: break;
                }
                if ((return_address_1 & 4294967294U) - 34124082U < 270U) {
                    throw Recomp.JumpError("FUN_0208B130", 34124212U, return_address_1);
                }
                uint ald_blx_23708_return_address_0 = ctx.R14;
                {
                    Recomp.IndirectJump(ctx, return_address_1);
                }
                Recomp.TailJump(ctx, ald_blx_23708_return_address_0, return_address);
                goto l_ald_blx_out;
                L_0208B1B6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124192U, 5, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 0U;
                ushort mov16_tmp1_3 = (ushort)(148U);
                ctx.N = (short)mov16_tmp1_3 < 0;
                ctx.Z = mov16_tmp1_3 == 0U;
                ctx.R2 = mov16_tmp1_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908U, true);
                ctx.R14 = 34124225U;
                Recomp.PushActiveCall(34124224U);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124224U)) {
                    goto ret;
                }
                L_0208B1C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124224U, 11, true);
                ctx.R0 = 2U;
                Write8(ctx.R4 + 14U, (byte)(ctx.R0));
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 104U));
                ctx.R1 = 176U;
                uint add_temp_8 = (uint)(ctx.R0);
                uint add_temp_9 = (uint)(0U);
                uint add_temp_10 = add_temp_8 + add_temp_9;
                ctx.C = add_temp_10 < add_temp_8;
                ctx.V = (int)((add_temp_8 ^ add_temp_10) & (add_temp_9 ^ add_temp_10)) < 0;
                ctx.R2 = add_temp_10;
                uint mul_temp_1 = (uint)(ctx.R1 * ctx.R2);
                ctx.R2 = mul_temp_1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124340U); /* ldr_lit */
                ctx.R1 = 35282672U;
                ctx.R2 = (uint)(Loads.Word(ctx.R1 + ctx.R2));
                ctx.R1 = 1U;
                ulong and_temp_1 = (ulong)(ctx.R1 & ctx.R2);
                ctx.N = (int)(uint)and_temp_1 < 0;
                ctx.Z = (uint)and_temp_1 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124250U, true); /* b */
                    goto L_0208B1DA;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124224U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34109184U, true);
                ctx.R14 = 34124251U;
                Recomp.PushActiveCall(34124250U);
                Funcs.FUN_02087700(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124250U)) {
                    goto ret;
                }
                L_0208B1DA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124224U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34116676U, true);
                ctx.R14 = 34124255U;
                Recomp.PushActiveCall(34124254U);
                Funcs.FUN_02089444(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124254U)) {
                    goto ret;
                }
                L_0208B1DE:
                /* stall: ldr/str 8 cycles */
                Scheduler.Cycles += 1L;
                Scheduler.Cycles += CPUTiming.FetchCycles(34124224U, 1, true); /* pop */
                // Epilogue for the code-148 path, identical in layout to the others.
                uint sp_pop_load_foo_0_0 = (uint)(ctx.R13);
                uint pop_in_foo_0_0 = sp_pop_load_foo_0_0;
                ctx.R3 = (uint)(Read32(pop_in_foo_0_0));
                ctx.R4 = (uint)(Read32(pop_in_foo_0_0 + 4U));
                ctx.R5 = (uint)(Read32(pop_in_foo_0_0 + 8U));
                ctx.R6 = (uint)(Read32(pop_in_foo_0_0 + 12U));
                ctx.R7 = (uint)(Read32(pop_in_foo_0_0 + 16U));
                uint return_address_2 = popped_return = (uint)(Read32(pop_in_foo_0_0 + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_in_foo_0_0, 6, false);
                ctx.R13 = sp_pop_load_foo_0_0 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_2, (return_address_2 & 1U) != 0U);
                if ((return_address_2 & 4294967294U) == return_address) {
     goto l_ald_blx_out;
                }
                switch (return_address_2 & 4294967294U) {
                case 34124116U: goto L_0208B154;
                case 34124126U: goto L_0208B15E;
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124208U: goto L_0208B1B0;
                case 34124214U: goto L_0208B1B6;
                case 34124250U: goto L_0208B1DA;
                case 34124256U: goto L_0208B1E0;
                case 34124262U: goto L_0208B1E6;
                case 34124266U: goto L_0208B1EA;
                case 34124296U: goto L_0208B208;
                case 34124306U: goto L_0208B212;
                case 34124314U: goto L_0208B21A;
                case 34124320U: goto L_0208B220;
                case 34124324U: goto L_0208B224;
                default: break;
                }
                if ((return_address_2 & 4294967294U) - 34124082U < 270U) {
                    throw Recomp.JumpError("FUN_0208B130", 34124254U, return_address_2);
                }
                uint ald_blx_23708_return_address_1 = ctx.R14;
                {
                    Recomp.IndirectJump(ctx, return_address_2);
                }
                Recomp.TailJump(ctx, ald_blx_23708_return_address_1, return_address);
                goto l_ald_blx_out;
                L_0208B1E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124256U, 3, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 0U;
                ushort mov16_tmp1_4 = (ushort)(149U);
                ctx.N = (short)mov16_tmp1_4 < 0;
                ctx.Z = mov16_tmp1_4 == 0U;
                ctx.R2 = mov16_tmp1_4;
                L_0208B1E6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124256U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908U, true);
                ctx.R14 = 34124267U;
                Recomp.PushActiveCall(34124266U);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124266U)) {
                    goto ret;
                }
                L_0208B1EA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124256U, 11, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 3, true); /* store8 */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124336U); /* ldr_lit */
                ctx.R0 = 35282072U;
                ctx.R3 = 0U;
                ctx.R1 = (uint)(Loads.Word(ctx.R0 + 100U));
                ctx.R0 = 176U;
                uint add_temp_11 = (uint)(ctx.R1);
                uint add_temp_12 = (uint)(0U);
                uint add_temp_13 = add_temp_11 + add_temp_12;
                ctx.C = add_temp_13 < add_temp_11;
                ctx.V = (int)((add_temp_11 ^ add_temp_13) & (add_temp_12 ^ add_temp_13)) < 0;
                ctx.R2 = add_temp_13;
                uint mul_temp_2 = (uint)(ctx.R0 * ctx.R2);
                ctx.R2 = mul_temp_2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34124348U); /* ldr_lit */
                ctx.R0 = 35282670U;
                // Clears the flag byte at 35282670 + 176*index, the byte tested at entry. A later
                // call with the same index, and with the mask bits still clear, therefore takes
                // the early exit unless something sets the byte again.
                Write8(ctx.R0 + ctx.R2, (byte)(ctx.R3));
                ctx.R0 = 10U;
                // Stores 10 in the byte at R4+14 and 1 in the halfword at R4+16; this is the only
                // path that writes 1 there.
                Write8(ctx.R4 + 14U, (byte)(ctx.R0));
                uint mov16_tmp1_5 = (uint)(1U);
                ctx.N = (int)mov16_tmp1_5 < 0;
                ctx.Z = mov16_tmp1_5 == 0U;
                ctx.R0 = mov16_tmp1_5;
                Write16(ctx.R4 + 16U, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.JumpCycles(34116676U, true);
                ctx.R14 = 34124295U;
                Recomp.PushActiveCall(34124294U);
                // FUN_02089444 is called with R0 = 1, R1 = the index, R2 = index*176 and R3 = 0,
                // as left by the steps above.
                Funcs.FUN_02089444(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124294U)) {
                    goto ret;
                }
                L_0208B206:
                /* stall: ldr/str 8 cycles */
                Scheduler.Cycles += 1L;
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 1, true); /* pop */
                // Epilogue for the L_0208B1EA path.
                uint sp_pop_load_foo_0_1 = (uint)(ctx.R13);
                uint pop_in_foo_0_1 = sp_pop_load_foo_0_1;
                ctx.R3 = (uint)(Read32(pop_in_foo_0_1));
                ctx.R4 = (uint)(Read32(pop_in_foo_0_1 + 4U));
                ctx.R5 = (uint)(Read32(pop_in_foo_0_1 + 8U));
                ctx.R6 = (uint)(Read32(pop_in_foo_0_1 + 12U));
                ctx.R7 = (uint)(Read32(pop_in_foo_0_1 + 16U));
                uint return_address_3 = popped_return = (uint)(Read32(pop_in_foo_0_1 + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_in_foo_0_1, 6, false);
                ctx.R13 = sp_pop_load_foo_0_1 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_3, (return_address_3 & 1U) != 0U);
                if ((return_address_3 & 4294967294U) == return_address) {
     goto l_ald_blx_out;
                }
                switch (return_address_3 & 4294967294U) {
                case 34124116U: goto L_0208B154;
                case 34124126U: goto L_0208B15E;
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124208U: goto L_0208B1B0;
                case 34124214U: goto L_0208B1B6;
                case 34124250U: goto L_0208B1DA;
                case 34124256U: goto L_0208B1E0;
                case 34124262U: goto L_0208B1E6;
                case 34124266U: goto L_0208B1EA;
                case 34124296U: goto L_0208B208;
                case 34124306U: goto L_0208B212;
                case 34124314U: goto L_0208B21A;
                case 34124320U: goto L_0208B220;
                case 34124324U: goto L_0208B224;
                default: break;
                }
                if ((return_address_3 & 4294967294U) - 34124082U < 270U) {
                    throw Recomp.JumpError("FUN_0208B130", 34124294U, return_address_3);
                }
                uint ald_blx_23708_return_address_2 = ctx.R14;
                {
                    Recomp.IndirectJump(ctx, return_address_3);
                }
                Recomp.TailJump(ctx, ald_blx_23708_return_address_2, return_address);
                goto l_ald_blx_out;
                L_0208B208:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 2, true); /* cmp_imm */
                ulong sub_temp_8 = (ulong)(ctx.R5);
                ulong sub_temp_9 = (ulong)(1U);
                ulong sub_temp_10 = sub_temp_8 - sub_temp_9;
                ctx.Z = (uint)sub_temp_10 == 0U;
                ctx.C = sub_temp_8 >= sub_temp_9;
                ctx.V = (int)((sub_temp_8 ^ sub_temp_9) & (sub_temp_8 ^ sub_temp_10)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124306U, true); /* b */
                    goto L_0208B212;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 2, true); /* cmp_imm */
                ulong sub_temp_11 = (ulong)(ctx.R5);
                ulong sub_temp_12 = (ulong)(2U);
                ulong sub_temp_13 = sub_temp_11 - sub_temp_12;
                ctx.Z = (uint)sub_temp_13 == 0U;
                ctx.C = sub_temp_11 >= sub_temp_12;
                ctx.V = (int)((sub_temp_11 ^ sub_temp_12) & (sub_temp_11 ^ sub_temp_13)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34124314U, true); /* b */
                    goto L_0208B21A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34124324U, true);
                goto L_0208B224;
                L_0208B212:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 4, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 1U;
                ushort mov16_tmp1_6 = (ushort)(141U);
                ctx.N = (short)mov16_tmp1_6 < 0;
                ctx.Z = mov16_tmp1_6 == 0U;
                ctx.R2 = mov16_tmp1_6;
                Scheduler.Cycles += CPUTiming.JumpCycles(34124320U, true); /* b */
                goto L_0208B220;
                L_0208B21A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124288U, 3, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R6 + 100U));
                ctx.R1 = 1U;
                ushort mov16_tmp1_7 = (ushort)(142U);
                ctx.N = (short)mov16_tmp1_7 < 0;
                ctx.Z = mov16_tmp1_7 == 0U;
                ctx.R2 = mov16_tmp1_7;
                L_0208B220:
                Scheduler.Cycles += CPUTiming.FetchCycles(34124320U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34107908U, true);
                ctx.R14 = 34124325U;
                Recomp.PushActiveCall(34124324U);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34124324U)) {
                    goto ret;
                }
                L_0208B224:
                /* stall: ldr/str 8 cycles */
                Scheduler.Cycles += 1L;
                // Writes the same values as the early exit (10 at R4+14 and 0 at R4+16), then pops
                // and returns.
                Scheduler.Cycles += CPUTiming.FetchCycles(34124320U, 5, true); /* store8 */
                ctx.R0 = 10U;
                Write8(ctx.R4 + 14U, (byte)(ctx.R0));
                ushort mov16_tmp1_8 = (ushort)(0U);
                ctx.N = (short)mov16_tmp1_8 < 0;
                ctx.Z = mov16_tmp1_8 == 0U;
                ctx.R0 = mov16_tmp1_8;
                Write16(ctx.R4 + 16U, (ushort)(ctx.R0));
                // Final epilogue, with the same frame layout and dispatch as the other four.
                uint sp_pop_load_foo_0_0_0 = (uint)(ctx.R13);
                uint pop_in_foo_0_0_0 = sp_pop_load_foo_0_0_0;
                ctx.R3 = (uint)(Read32(pop_in_foo_0_0_0));
                ctx.R4 = (uint)(Read32(pop_in_foo_0_0_0 + 4U));
                ctx.R5 = (uint)(Read32(pop_in_foo_0_0_0 + 8U));
                ctx.R6 = (uint)(Read32(pop_in_foo_0_0_0 + 12U));
                ctx.R7 = (uint)(Read32(pop_in_foo_0_0_0 + 16U));
                uint return_address_4 = popped_return = (uint)(Read32(pop_in_foo_0_0_0 + 20U));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_in_foo_0_0_0, 6, false);
                ctx.R13 = sp_pop_load_foo_0_0_0 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_address_4, (return_address_4 & 1U) != 0U);
                if ((return_address_4 & 4294967294U) == return_address) {
     goto l_ald_blx_out;
                }
                switch (return_address_4 & 4294967294U) {
                case 34124116U: goto L_0208B154;
                case 34124126U: goto L_0208B15E;
                case 34124164U: goto L_0208B184;
                case 34124172U: goto L_0208B18C;
                case 34124208U: goto L_0208B1B0;
                case 34124214U: goto L_0208B1B6;
                case 34124250U: goto L_0208B1DA;
                case 34124256U: goto L_0208B1E0;
                case 34124262U: goto L_0208B1E6;
                case 34124266U: goto L_0208B1EA;
                case 34124296U: goto L_0208B208;
                case 34124306U: goto L_0208B212;
                case 34124314U: goto L_0208B21A;
                case 34124320U: goto L_0208B220;
                case 34124324U: goto L_0208B224;
                default: break;
                }
                if ((return_address_4 & 4294967294U) - 34124082U < 270U) {
                    throw Recomp.JumpError("FUN_0208B130", 34124332U, return_address_4);
                }
                uint ald_blx_23708_return_address_3 = ctx.R14;
                {
                    Recomp.IndirectJump(ctx, return_address_4);
                }
                Recomp.TailJump(ctx, ald_blx_23708_return_address_3, return_address);
                goto l_ald_blx_out;
                // Reached after the Thumb-bit update, or directly when an unwinding call is not
                // resumed here.
                ret:
                return;
            }
        }
    }
}
