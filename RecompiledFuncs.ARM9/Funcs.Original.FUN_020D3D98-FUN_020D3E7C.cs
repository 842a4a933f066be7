/*
 * Sets up and tears down an object whose pointer arrives in r0, using a shared bitmask word at
 * offset 0x48 of a fixed structure (base held in r7 or r2) as a pool of numbered slots.
 * FUN_020D3D98 scans from index 0 for the first clear bit below the limit word at offset 0x50,
 * stores that index at object+0x18, and sets the bit. It then fills object fields through four
 * direct calls and two calls through function pointers, and returns the object in r0. FUN_020D3E7C
 * reads object+0x18 back and clears the same bit before its one call, so it undoes the claim made
 * by the first method. Both methods emulate guest Thumb instructions on ctx, charge cycles to
 * Scheduler, and can re-enter at labeled addresses after the runtime unwinds.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using Scheduler = NTRModern.ARM9.Scheduler;
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS1701 // Higher assembly version than runtime

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {

    public static partial class Original {

        // Resumable functions detected
        public static void FUN_020D3D98(LibRecomp.RecompContext ctx) {
            // Records entry, then keeps the caller's return address with bit 0 cleared so the pop
            // at the end can tell a normal return from a redirected one.
            Recomp.NoteEntry(34422168u);
            uint _velr_14 = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry with a pending resume, control jumps straight to the label named after
            // that address, skipping the prologue; the stack frame and the registers in ctx are
            // expected to already hold the values from the interrupted run.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34422182u)) goto _htr_34422182;
                if (Recomp.TakePendingResume(34422198u)) goto _htr_34422198;
                if (Recomp.TakePendingResume(34422204u)) goto _htr_34422204;
                if (Recomp.TakePendingResume(34422220u)) goto _htr_34422220;
                if (Recomp.TakePendingResume(34422222u)) goto _htr_34422222;
                if (Recomp.TakePendingResume(34422232u)) goto _htr_34422232;
                if (Recomp.TakePendingResume(34422234u)) goto _htr_34422234;
                if (Recomp.TakePendingResume(34422260u)) goto _htr_34422260;
                if (Recomp.TakePendingResume(34422288u)) goto _htr_34422288;
                if (Recomp.TakePendingResume(34422300u)) goto _htr_34422300;
                if (Recomp.TakePendingResume(34422316u)) goto _htr_34422316;
                if (Recomp.TakePendingResume(34422354u)) goto _htr_34422354;
                if (Recomp.TakePendingResume(34422380u)) goto _htr_34422380;
            }
            // Cycle cost of the block is charged up front; HandleEvents runs queued events once
            // the running count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34422144u, 4, true) + CPUTiming.FetchCycles(34422176u, 3, true);
            Recomp.NoteBlock(ctx, 34422168u);
            // push {r1-r7, r14}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D3D98u);
            // Eight words are stored downward from sp-32, with r1 lowest and r14 at sp-4. The
            // slots at [sp], [sp+4] and [sp+8] are later reused as locals, so the final pop
            // reloads r1, r2 and r3 from those overwritten values.
            uint _sir_r13 = ctx.R13;
            uint _sir_addr = _sir_r13 - 32u;
            Memory.Write32(_sir_addr, ctx.R1);
            Memory.Write32(_sir_addr + 4u, ctx.R2);
            Memory.Write32(_sir_addr + 8u, ctx.R3);
            Memory.Write32(_sir_addr + 12u, ctx.R4);
            Memory.Write32(_sir_addr + 16u, ctx.R5);
            Memory.Write32(_sir_addr + 20u, ctx.R6);
            Memory.Write32(_sir_addr + 24u, ctx.R7);
            Memory.Write32(_sir_addr + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sir_addr, 8, true);
            ctx.R13 = _sir_r13 - 32u;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // str r2, [sp, #0x8]
            Memory.Write32(ctx.R13 + 8u, ctx.R2);
            // adds r6, r3, #0x0
            uint _lir_Rd5 = ctx.R3;
            // Adding zero leaves the value unchanged, so C and V always come out false and N and Z
            // just reflect r3.
            uint _lir_imm = 0u;
            uint _lir_res = _lir_Rd5 + _lir_imm;
            ctx.N = ((_lir_res >> 31) & 1u) != 0u;
            ctx.Z = _lir_res == 0u;
            ctx.C = _lir_res < _lir_Rd5;
            ctx.V = (((_lir_Rd5 ^ _lir_res) & (_lir_imm ^ _lir_res)) >> 31) != 0u;
            ctx.R6 = _lir_res;
            // blx FUN_02025094
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, true);
    // Single function call
            ctx.R14 = 34422183u;
            Recomp.PushActiveCall(34422182u);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and will not resume at this address, the method returns
            // at once and leaves the rest for a later re-entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422182u)) return;
            _htr_34422182:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422176u, 8, true);
            // ldr r0, [DAT_020d3f54 + arm_main_thread]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422384u);
            // Both words are fixed literal-pool constants. The first is stored into the object's
            // first word, and r7 becomes the base whose words at 0x48 and 0x50 drive the slot
            // search.
            ctx.R0 = 34681104u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422388u);
            ctx.R7 = 36154744u;
            // str r0, [r5, #0x0]
            Memory.Write32(ctx.R5, ctx.R0);
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r0, [r5, #0x18]
            Memory.Write32(ctx.R5 + 24u, ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            uint _add_Rd0 = ctx.R0;
            uint _add_imm = 24u;
            uint _add_res = _add_Rd0 + _add_imm;
            // Only the carry flag is computed for this add.
            ctx.C = _add_res < _add_Rd0;
            // adds r0, r0, #0x18
            ctx.R0 = _add_res;
            // Enters the loop at its test, so index 0 is checked before any increment.
            Scheduler.Cycles += CPUTiming.JumpCycles(34422204u, true);
            goto _htr_34422204;
            // Loop body: r0 points at object+0x18, and the index stored there is incremented in
            // memory.
            _htr_34422198:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422176u, 3, true);
            Recomp.NoteBlock(ctx, 34422198u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D3DB6u);
            // ldr r1, [r0, #0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            uint _add_Rd1 = ctx.R1;
            uint _add_imm0 = 1u;
            uint _add_res0 = _add_Rd1 + _add_imm0;
            ctx.C = _add_res0 < _add_Rd1;
            // adds r1, r1, #0x1
            ctx.R1 = _add_res0;
            // str r1, [r0, #0x0]
            Memory.Write32(ctx.R0, ctx.R1);
            // Loop test: r1 = 1 << index, and r2 becomes 1 only when index < the limit word at
            // base+0x50.
            _htr_34422204:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34422176u, 2, true) + CPUTiming.FetchCycles(34422208u, 4, true);
            // ldr r3, [r5, #0x18]
            ctx.R3 = Loads.Word(ctx.R5 + 24u);
            // mov r1, #0x1
            ctx.R1 = 1u;
            // ldr r2, [r7, #0x50]
            ctx.R2 = Loads.Word(ctx.R7 + 80u);
            // lsl r1, r1, r3
            ctx.R1 = LSL(ctx.R1, ctx.R3 & 0xFFu);
            // cmp r3, r2
            uint _cmp_Rn = ctx.R3;
            uint _cmp_op2 = ctx.R2;
            uint _cmp_res = _cmp_Rn - _cmp_op2;
            ctx.N = ((_cmp_res >> 31) & 1u) != 0u;
            ctx.V = ((((_cmp_Rn ^ _cmp_op2) & (_cmp_Rn ^ _cmp_res)) >> 31) & 1u) != 0u;
            // For cmp, N == V means a signed index >= limit. That case gives r2 = 0, otherwise r2
            // = 1.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34422220u, true);
                goto _htr_34422220;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 2, true);
                // movlt r2, #0x1
                ctx.R2 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34422222u, true);
                goto _htr_34422222;
            }
            _htr_34422220:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 1, true);
            // movge r2, #0x0
            ctx.R2 = 0u;
            _htr_34422222:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 3, true);
            // ldr r3, [r7, #0x48]
            ctx.R3 = Loads.Word(ctx.R7 + 72u);
            // tst r3, r1
            uint _and_Rd = ctx.R3;
            uint _and_op2 = ctx.R1;
            uint _and_res = _and_Rd & _and_op2;
            ctx.Z = _and_res == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34422232u, true);
                goto _htr_34422232;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 2, true);
                // movne r3, #0x1
                ctx.R3 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34422234u, true);
                goto _htr_34422234;
            }
            _htr_34422232:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 1, true);
            // moveq r3, #0x0
            ctx.R3 = 0u;
            _htr_34422234:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 2, true);
            // ands r2, r2, r3
            uint _and_Rd0 = ctx.R2;
            uint _and_op20 = ctx.R3;
            uint _and_res0 = _and_Rd0 & _and_op20;
            ctx.Z = _and_res0 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34422198u, true);
                goto _htr_34422198;
            }
            // After the loop, r1 still holds 1 << final index.
            Scheduler.Cycles += CPUTiming.FetchCycles(34422208u, 1, true) + CPUTiming.FetchCycles(34422240u, 10, true);
            // ldr r7, [DAT_020d3f54 + arm_main_thread]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422388u);
            ctx.R7 = 36154744u;
            // ldr r0, [r7, #0x48]
            ctx.R0 = Loads.Word(ctx.R7 + 72u);
            // orr r0, r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // str r0, [r7, #0x48]
            Memory.Write32(ctx.R7 + 72u, ctx.R0);
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r0, [r5, #0x38]
            Memory.Write32(ctx.R5 + 56u, ctx.R0);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // ldr r1, [sp, #0x8]
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            // adds r0, r0, #0x20
            uint _add_Rd3 = ctx.R0;
            uint _add_imm2 = 32u;
            uint _add_res2 = _add_Rd3 + _add_imm2;
            ctx.N = ((_add_res2 >> 31) & 1u) != 0u;
            ctx.Z = _add_res2 == 0u;
            ctx.C = _add_res2 < _add_Rd3;
            ctx.V = (((_add_Rd3 ^ _add_res2) & (_add_imm2 ^ _add_res2)) >> 31) != 0u;
            ctx.R0 = _add_res2;
            // blx FUN_02029164
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
    // Single function call
            ctx.R14 = 34422261u;
            Recomp.PushActiveCall(34422260u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422260u)) return;
            _htr_34422260:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422240u, 6, true) + CPUTiming.FetchCycles(34422272u, 8, true);
            // mov r0, #0x0
            ctx.R0 = 0u;
            // str r6, [r5, #0x2c]
            Memory.Write32(ctx.R5 + 44u, ctx.R6);
            // str r0, [r5, #0x30]
            Memory.Write32(ctx.R5 + 48u, ctx.R0);
            // ldr r0, [r5, #0x18]
            ctx.R0 = Loads.Word(ctx.R5 + 24u);
            // ldr r1, [r7, #0x38]
            ctx.R1 = Loads.Word(ctx.R7 + 56u);
            // lsl r0, r0, #0x2
            uint _lsl_Rd0 = ctx.R0;
            uint _lsl_Rs0 = 2u;
            // Scales the slot index by 4 to index a word table whose address is stored at
            // base+0x38. The carry receives bit 30 of the index.
            ctx.R0 = (uint)((int)ctx.R0 << (int)(0x2u & 0xFFu));
            ctx.C = (0x2u & 0xFFu) > 32u ? false : (0x2u & 0xFFu) == 32u ? (_lsl_Rd0 & 1u) != 0u : (((_lsl_Rd0 << (int)((0x2u & 0xFFu) - 1u)) >> 31) & 1u) != 0u;
            // ldr r0, [r1, r0]
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            // mov r1, #0x3
            ctx.R1 = 3u;
            // str r0, [r5, #0x1c]
            Memory.Write32(ctx.R5 + 28u, ctx.R0);
            // ldr r3, [r0, #0x0]
            ctx.R3 = Loads.Word(ctx.R0);
            // mov r2, #0x3
            ctx.R2 = 3u;
            // ldr r3, [r3, #0x14]
            ctx.R3 = Loads.Word(ctx.R3 + 20u);
            // movs r6, r1
            uint _mov_value = 3u;
            ctx.N = (_mov_value >> 31) != 0u;
            ctx.Z = _mov_value == 0u;
            ctx.R6 = _mov_value;
            // blx r3
            uint _bx_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bx_target, (_bx_target & 1u) != 0u);
            ctx.R14 = 34422289u;
            Recomp.LookupFunc(_bx_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422288u)) return;
            _htr_34422288:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422272u, 6, true);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 28u);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // ldr r2, [r0, #0x0]
            ctx.R2 = Loads.Word(ctx.R0);
            // Second indirect call through offset 0x24 of the same block, with r0 = table entry
            // and r1 = object+0x20.
            uint _add_Rd2 = ctx.R1;
            uint _add_imm1 = 32u;
            uint _add_res1 = _add_Rd2 + _add_imm1;
            ctx.N = ((_add_res1 >> 31) & 1u) != 0u;
            ctx.Z = _add_res1 == 0u;
            ctx.C = _add_res1 < _add_Rd2;
            ctx.V = (((_add_Rd2 ^ _add_res1) & (_add_imm1 ^ _add_res1)) >> 31) != 0u;
            // adds r1, r1, #0x20
            ctx.R1 = _add_res1;
            // ldr r2, [r2, #0x24]
            ctx.R2 = Loads.Word(ctx.R2 + 36u);
            // blx r2
            uint _bx_target0 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bx_target0, (_bx_target0 & 1u) != 0u);
            ctx.R14 = 34422301u;
            Recomp.LookupFunc(_bx_target0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422300u)) return;
            _htr_34422300:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422272u, 2, true) + CPUTiming.FetchCycles(34422304u, 6, true);
            // str r4, [sp, #0x0]
            Memory.Write32(ctx.R13, ctx.R4);
            // str r6, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 28u);
            // ldr r1, [DAT_020d3f5c + 0x1ff9a]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422392u);
            ctx.R1 = 34739588u;
            // mov r2, #0x0
            ctx.R2 = 0u;
            // mov r3, r6
            uint _mov_value0 = 3u;
            ctx.N = (_mov_value0 >> 31) != 0u;
            ctx.Z = _mov_value0 == 0u;
            ctx.R3 = _mov_value0;
            // bl FUN_0202b240
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B240u, true);
    // Single function call
            ctx.R14 = 34422317u;
            Recomp.PushActiveCall(34422316u);
            Funcs.FUN_0202B240(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422316u)) return;
            _htr_34422316:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34422304u, 10, true) + CPUTiming.FetchCycles(34422336u, 5, true);
            // ldr r0, [r5, #0x1c]
            ctx.R0 = Loads.Word(ctx.R5 + 28u);
            // ldrsh r1, [r0, #0x28]
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + 40u);
            // asr r0, r1, #0x1
            uint _asr_Rd = ctx.R1;
            uint _asr_Rs = 1u;
            // Arithmetic shift rounds toward minus infinity. Example: x = 5 gives 2 << 12 = 0x2000
            // stored at object+0x34, and x = -3 gives -2 << 12.
            ctx.R0 = (uint)((int)ctx.R1 >> (int)(0x1u & 0xFFu));
            // lsl r0, r0, #0xc
            uint _lsl_Rd1 = ctx.R0;
            uint _lsl_Rs1 = 12u;
            ctx.R0 = (uint)((int)ctx.R0 << (int)(0xCu & 0xFFu));
            // str r0, [r5, #0x34]
            Memory.Write32(ctx.R5 + 52u, ctx.R0);
            // lsl r0, r1, #0xc
            ctx.R0 = ctx.R1 << 12;
            // neg r3, r0
            ctx.R3 = 0u - ctx.R0;
            // lsr r2, r1, #0x1f
            ctx.R2 = ctx.R1 >> 31;
            // lsl r1, r1, #0x1f
            ctx.R1 = ctx.R1 << 31;
            // sub r1, r1, r2
            uint _subs_Rn = ctx.R1;
            uint _subs_op2 = ctx.R2;
            uint _subs_res = _subs_Rn - _subs_op2;
            ctx.C = _subs_Rn >= _subs_op2;
            ctx.R1 = _subs_res;
            // mov r0, #0x1f
            ctx.R0 = 31u;
            // ror r1, r0
            ctx.R1 = ROR(ctx.R1, ctx.R0 & 0xFFu);
            // str r3, [r5, #0x20]
            Memory.Write32(ctx.R5 + 32u, ctx.R3);
            // add r0, r2, r1
            uint _adds_res = ctx.R2 + ctx.R1;
            ctx.Z = _adds_res == 0u;
            ctx.R0 = _adds_res;
            // beq ov_020D3E52
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34422354u, true);
                goto _htr_34422354;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34422336u, 4, true);
                // mov r0, #0x1
                ctx.R0 = 1u;
                // lsl r0, r0, #0xc
                uint _lsl_Rd3 = ctx.R0;
                uint _lsl_Rs3 = 12u;
                ctx.R0 = (uint)((int)ctx.R0 << (int)(0xCu & 0xFFu));
                // sub r0, r3, r0
                ctx.R0 = ctx.R3 - ctx.R0;
                // str r0, [r5, #0x20]
                Memory.Write32(ctx.R5 + 32u, ctx.R0);
            }
            _htr_34422354:
            Scheduler.Cycles += CPUTiming.FetchCycles(34422336u, 7, true) + CPUTiming.FetchCycles(34422368u, 6, true);
            // ldr r0, [DAT_020d3f54 + arm_main_thread]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422388u);
            // Adds the word at base+0x34 to object+0x24 in place.
            ctx.R0 = 36154744u;
            // ldr r1, [r5, #0x24]
            ctx.R1 = Loads.Word(ctx.R5 + 36u);
            // ldr r0, [r0, #0x34]
            ctx.R0 = Loads.Word(ctx.R0 + 52u);
            // mov r2, #0x0
            ctx.R2 = 0u;
            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // str r0, [r5, #0x24]
            Memory.Write32(ctx.R5 + 36u, ctx.R0);
            // mov r0, #0x19
            ctx.R0 = 25u;
            // lsl r0, r0, #0xe
            uint _lsl_Rd4 = ctx.R0;
            uint _lsl_Rs4 = 14u;
            // 25 << 14 = 409600 (0x64000), stored at object+0x28.
            ctx.R0 = (uint)((int)ctx.R0 << (int)(0xEu & 0xFFu));
            // str r0, [r5, #0x28]
            Memory.Write32(ctx.R5 + 40u, ctx.R0);
            // adds r0, r5, #0x0
            uint _lir_Rd6 = ctx.R5;
            uint _lir_imm0 = 0u;
            uint _lir_res0 = _lir_Rd6 + _lir_imm0;
            ctx.C = _lir_res0 < _lir_Rd6;
            ctx.V = (((_lir_Rd6 ^ _lir_res0) & (_lir_imm0 ^ _lir_res0)) >> 31) != 0u;
            ctx.R0 = _lir_res0;
            // mov r1, #0x1
            uint _mov_value1 = 1u;
            ctx.N = (_mov_value1 >> 31) != 0u;
            ctx.Z = _mov_value1 == 0u;
            ctx.R1 = _mov_value1;
            // blx FUN_020247D8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8u, true);
    // Single function call
            ctx.R14 = 34422381u;
            Recomp.PushActiveCall(34422380u);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422380u)) return;
            _htr_34422380:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34422368u, 2, true);
            // adds r0, r5, #0x0
            uint _lir_Rd7 = ctx.R5;
            uint _lir_imm1 = 0u;
            uint _lir_res1 = _lir_Rd7 + _lir_imm1;
            ctx.N = ((_lir_res1 >> 31) & 1u) != 0u;
            ctx.Z = _lir_res1 == 0u;
            ctx.C = _lir_res1 < _lir_Rd7;
            ctx.V = (((_lir_Rd7 ^ _lir_res1) & (_lir_imm1 ^ _lir_res1)) >> 31) != 0u;
            ctx.R0 = _lir_res1;
            // pop {r1-r7, r14}
            uint _lir_sp = ctx.R13;
            uint _lir_addr = _lir_sp;
            ctx.R1 = Memory.Read32(_lir_addr);
            ctx.R2 = Memory.Read32(_lir_addr + 4u);
            ctx.R3 = Memory.Read32(_lir_addr + 8u);
            ctx.R4 = Memory.Read32(_lir_addr + 12u);
            ctx.R5 = Memory.Read32(_lir_addr + 16u);
            ctx.R6 = Memory.Read32(_lir_addr + 20u);
            ctx.R7 = Memory.Read32(_lir_addr + 24u);
            uint _lir_loaded = Memory.Read32(_lir_addr + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lir_addr, 8, false);
            ctx.R13 = _lir_sp + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lir_loaded, (_lir_loaded & 1u) != 0u);
            // A popped address that differs from the entry return address means the stack was
            // redirected. Targets inside this method jump to their label.
            if ((_lir_loaded & 0xFFFFFFFEu) != _velr_14) {
                switch (_lir_loaded & 0xFFFFFFFEu) {
                    case 34422198: goto _htr_34422198;
                    case 34422204: goto _htr_34422204;
                    case 34422220: goto _htr_34422220;
                    case 34422222: goto _htr_34422222;
                    case 34422232: goto _htr_34422232;
                    case 34422234: goto _htr_34422234;
                    case 34422288: goto _htr_34422288;
                    case 34422300: goto _htr_34422300;
                    case 34422354: goto _htr_34422354;
                }
                // The unsigned subtraction wraps for addresses below 34422170, so one compare
                // tests the whole range 34422170 to 34422395. An address in that range with no
                // label raises JumpError.
                if ((_lir_loaded & 0xFFFFFFFEu) - 34422170u < 226u)
                    throw Recomp.JumpError("FUN_020D3D98", 34422382u, _lir_loaded);
                // Addresses outside the method are reached through IndirectJump, then TailJump
                // finishes the transfer relative to the entry return address.
                uint _ijr_to = ctx.R14;
                Recomp.IndirectJump(ctx, _lir_loaded);
                Recomp.TailJump(ctx, _ijr_to, _velr_14);
            }
            // bx r14
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_lir_loaded & 1u) << 5), 0xFF);
        }

        // Resumable functions detected
        public static void FUN_020D3E7C(LibRecomp.RecompContext ctx) {
            // Entry keeps the caller's return address with bit 0 cleared, for the check after the
            // pop.
            Recomp.NoteEntry(34422396u);
            uint _velr_14 = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point is right after the call to FUN_020250AC.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34422422u)) goto _htr_34422422;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34422368u, 2, true) + CPUTiming.FetchCycles(34422400u, 11, true);
            Recomp.NoteBlock(ctx, 34422396u);
            // push {r3-r5, r14}
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D3E7Cu);
            // Saves r3-r5 and r14 in 16 bytes below sp; r4 and r5 are then free to hold the object
            // and the bit.
            uint _sir_r13 = ctx.R13;
            uint _sir_addr = _sir_r13 - 16u;
            Memory.Write32(_sir_addr, ctx.R3);
            Memory.Write32(_sir_addr + 4u, ctx.R4);
            Memory.Write32(_sir_addr + 8u, ctx.R5);
            Memory.Write32(_sir_addr + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sir_addr, 4, true);
            ctx.R13 = _sir_r13 - 16u;
            // adds r4, r0, #0x0
            uint _lir_Rd8 = ctx.R0;
            uint _lir_imm2 = 0u;
            uint _lir_res2 = _lir_Rd8 + _lir_imm2;
            ctx.C = _lir_res2 < _lir_Rd8;
            ctx.V = (((_lir_Rd8 ^ _lir_res2) & (_lir_imm2 ^ _lir_res2)) >> 31) != 0u;
            ctx.R4 = _lir_res2;
            // ldr r1, [DAT_020d3fc4 + arm_main_thread]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422428u);
            // Same two literal constants as FUN_020D3D98: the first goes into the object's first
            // word, and r2 is the base of the shared mask structure.
            ctx.R1 = 34681104u;
            // ldr r2, [DAT_020d3fc8 + arm_main_thread]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34422432u);
            ctx.R2 = 36154744u;
            // str r1, [r4, #0x0]
            Memory.Write32(ctx.R4, ctx.R1);
            // ldr r3, [r4, #0x18]
            ctx.R3 = Loads.Word(ctx.R4 + 24u);
            // mov r5, #0x1
            ctx.R5 = 1u;
            // ldr r1, [r2, #0x48]
            ctx.R1 = Loads.Word(ctx.R2 + 72u);
            // lsl r5, r3
            uint _lsl_res5 = LSL(ctx.R5, ctx.R3 & 0xFFu);
            ctx.C = LSLCarry(ctx.R5, ctx.R3 & 0xFFu, ctx.C);
            ctx.R5 = _lsl_res5;
            // Clears that bit in the mask at base+0x48. Example: mask 0b1111 and index 3 give
            // 0b0111, so a later scan in FUN_020D3D98 can claim index 3 again.
            uint _bic_Rd = ctx.R1;
            uint _bic_op2 = ~ctx.R5;
            uint _bic_res = _bic_Rd & _bic_op2;
            ctx.N = ((_bic_res >> 31) & 1u) != 0u;
            ctx.Z = _bic_res == 0u;
            ctx.R1 = _bic_res;
            // str r1, [r2, #0x48]
            Memory.Write32(ctx.R2 + 72u, ctx.R1);
            // blx FUN_020250AC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
    // Single function call
            ctx.R14 = 34422423u;
            Recomp.PushActiveCall(34422422u);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34422422u)) return;
            _htr_34422422:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34422400u, 2, true);
            // adds r0, r4, #0x0
            uint _lir_Rd9 = ctx.R4;
            uint _lir_imm3 = 0u;
            uint _lir_res3 = _lir_Rd9 + _lir_imm3;
            ctx.N = ((_lir_res3 >> 31) & 1u) != 0u;
            ctx.Z = _lir_res3 == 0u;
            ctx.C = _lir_res3 < _lir_Rd9;
            ctx.V = (((_lir_Rd9 ^ _lir_res3) & (_lir_imm3 ^ _lir_res3)) >> 31) != 0u;
            ctx.R0 = _lir_res3;
            // pop {r3-r5, r14}
            uint _lir_sp0 = ctx.R13;
            uint _lir_addr0 = _lir_sp0;
            ctx.R3 = Memory.Read32(_lir_addr0);
            ctx.R4 = Memory.Read32(_lir_addr0 + 4u);
            ctx.R5 = Memory.Read32(_lir_addr0 + 8u);
            uint _lir_loaded0 = Memory.Read32(_lir_addr0 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lir_addr0, 4, false);
            ctx.R13 = _lir_sp0 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lir_loaded0, (_lir_loaded0 & 1u) != 0u);
            // A changed return address is redirected. An address from 34422398 to 34422435 raises
            // JumpError, since this method has no labels to jump to; any other address leaves
            // through IndirectJump and TailJump.
            if ((_lir_loaded0 & 0xFFFFFFFEu) != _velr_14) {
                if ((_lir_loaded0 & 0xFFFFFFFEu) - 34422398u < 38u)
                    throw Recomp.JumpError("FUN_020D3E7C", 34422424u, _lir_loaded0);
                uint _ijr_to0 = ctx.R14;
                Recomp.IndirectJump(ctx, _lir_loaded0);
                Recomp.TailJump(ctx, _ijr_to0, _velr_14);
            }
            // bx r14
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_lir_loaded0 & 1u) << 5), 0xFF);
        }
    }
}
