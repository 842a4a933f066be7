/*
 * Two Thumb routines run against an emulated ARM9 register context (ctx), memory and a cycle
 * scheduler. FUN_0201CE30 walks a linked list of records, calls a per-record function pointer for
 * each record whose indexed halfword entry matches a flag pattern, and ORs each call's stack
 * result into an output word. FUN_0201CE7C repeatedly calls a handler chosen from an address table
 * by a byte in a record until a status bit in that record is set. Both charge fetch and jump
 * cycles to Scheduler.Cycles and run pending events at block starts. Both can re-enter mid-body
 * through pending resume points, and both check the popped return address against the entry link
 * register before returning.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
#pragma warning disable CS8014
#pragma warning disable CS8603
#pragma warning disable CS8625
#pragma warning disable CS0219
#pragma warning disable CS0162
public static partial class Funcs // func-start FUN_0201CE30
{
    public static partial class Original // func-start FUN_0201CE30
    {
        /// <summary>
        /// Takes r0 as the output-word pointer, r1 as the first list node and r2 as the entry
        /// index. It returns r0 = 1 if at least one callback ran, otherwise 0.
        /// </summary>
        public static void FUN_0201CE30(RecompContext ctx) // addr=0x0201ce30
        {
            Recomp.NoteEntry(0x0201ce30); // addr=0x0201ce30
            // The entry link register without its Thumb bit; the epilogue compares the popped
            // return address against it to tell a normal return from a jump elsewhere.
            uint ret_cpsr_t = ctx.R14 & ~1u; // saved-RA-marker
            // When an unwound call is being resumed, control jumps straight to the matching label
            // and skips the prologue, because the saved registers are already on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201ce3e)) goto l_0201ce3e;
                if (Recomp.TakePendingResume(0x0201ce68)) goto l_0201ce68;
                if (Recomp.TakePendingResume(0x0201ce72)) goto l_0201ce72;
            }
            // Each block adds its instruction fetch cost before running; once the count reaches
            // NextEvent, pending events run at this address.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce20, 7, true);
            Recomp.NoteBlock(ctx, 0x0201ce30); // addr=0x0201ce30
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ce30);
        {
            // push {r3-r7, r14}
            uint _push_5f = ctx.R13;
            // Six words (r3–r7 and lr) are stored upward from sp-0x18, and sp is lowered only
            // after all stores are done. The pop further down reads them back in the same order.
            uint _push_a = _push_5f - 0x18;
            Memory.Write32(_push_a, ctx.R3);
            Memory.Write32(_push_a + 0x4u, ctx.R4);
            Memory.Write32(_push_a + 0x8u, ctx.R5);
            Memory.Write32(_push_a + 0xCu, ctx.R6);
            Memory.Write32(_push_a + 0x10u, ctx.R7);
            Memory.Write32(_push_a + 0x14u, ctx.R14);
            // The push stores are sequential, so the saving reported by SequentialSaving is taken
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_a, 6, true);
            ctx.R13 = _push_5f - 0x18;
        }
            // r5, r4 and r7 hold the output pointer, current node and index across the callback
            // calls, because those registers are restored by the pop.
            ctx.R5 = ctx.R0; // mov r5, r0
            ctx.R7 = ctx.R2; // mov r7, r2
            ctx.R0 = 0x00000000u; // mov r0, #0
            ctx.R4 = ctx.R1; // mov r4, r1
            // The output word is cleared before the walk, so it ends up holding only bits ORed in
            // by callbacks.
            Memory.Write32(ctx.R5, ctx.R0); // str r0, [r5]
            // The index is doubled into a byte offset for halfword entries; for example, index 3
            // gives offset 6, so the entry is read from node+0x20.
            ctx.R6 = ctx.R7 << 1; // lsl r6, r7, #1
        l_0201ce3e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce20, 1, true) + CPUTiming.FetchCycles(0x0201ce40, 2, true);
            Recomp.NoteBlock(ctx, 0x0201ce3e); // addr=0x0201ce3e
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ce3e);
            // The byte at node+0x19 is an entry count. A node with count <= index is skipped, so
            // entries past the count are never read.
            ctx.R1 = Memory.Read8(ctx.R4 + 0x19u); // ldrb r1, [r4, #0x19]
            uint _cmp_8 = ctx.R7; uint _cmp_s_9 = ctx.R1; ctx.C = _cmp_8 >= _cmp_s_9; // cmp r7, r1
            if (ctx.C) // bcs #0x201ce72
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ce72, true);
                goto l_0201ce72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce40, 10, true);
            ctx.R1 = ctx.R6 + ctx.R4; // add r1, r6, r4
            // The entry passes only when its bits 8–9 equal 01. For example, 0x0142 & 0x300 =
            // 0x100 passes, while 0x0242 gives 0x200 and is skipped.
            ctx.R2 = Loads.Halfword(ctx.R1 + 0x1Au); // ldrh r2, [r1, #0x1a]
            ctx.R1 = 0x00000003u; // mov r1, #3
            ctx.R1 = ctx.R1 << 8; // lsl r1, r1, #8
            ctx.R3 = ctx.R2; // mov r3, r2
            ctx.R3 = ctx.R3 & ctx.R1; // and r3, r1
            ctx.R1 = 0x00000001u; // mov r1, #1
            ctx.R1 = ctx.R1 << 8; // lsl r1, r1, #8
            uint _cmp_a = ctx.R3 - ctx.R1; // cmp r3, r1
            ctx.Z = _cmp_a == 0;
            if (!ctx.Z) // bne #0x201ce72
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ce72, true);
                goto l_0201ce72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce40, 3, true);
            // The word at node+0xC is the callback address; a zero value skips the node instead of
            // calling it.
            ctx.R3 = Loads.Word(ctx.R4 + 0xCu); // ldr r3, [r4, #0xc]
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z) // beq #0x201ce72
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ce72, true);
                goto l_0201ce72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce40, 1, true) + CPUTiming.FetchCycles(0x0201ce60, 4, true);
            // The shift left then right by 24 keeps only the entry's low byte as the third
            // argument, e.g. 0x0142 becomes 0x42.
            ctx.R2 = ctx.R2 << 24; // lsl r2, r2, #0x18
            // The first argument is the current sp, which points at the stack slot holding the
            // saved r3. The second argument is the node itself.
            ctx.R0 = ctx.R13; // mov r0, r13
            uint _add_d = ctx.R4; uint _add_s_e = 0x00000000u; uint _add_r_f = (uint)((ulong)_add_d + _add_s_e);
            ctx.V = (~(_add_d ^ _add_s_e) & (_add_d ^ _add_r_f) & 0x80000000u) != 0; ctx.R1 = _add_r_f; // add r1, r4, #0
            uint _lsr_10 = ctx.R2 >> 24; // lsrs r2, r2, #0x18
            ctx.N = (int)_lsr_10 < 0;
            ctx.Z = _lsr_10 == 0;
            ctx.C = (ctx.R2 & 0x00800000u) != 0;
            ctx.R2 = _lsr_10;
            // lr is set to the return point with bit 0 set, so the callee returns in Thumb state.
            ctx.R14 = 0x0201ce69; // blx r3
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1u) != 0);
            ctx.R14 = 0x0201ce69;
            Recomp.LookupFunc(ctx.R3)(ctx);
            // When the callee unwinds and this frame is not the resume target, the routine returns
            // at once, leaving its frame on the stack for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201ce68))
            {
                return;
            }
        l_0201ce68:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce60, 5, true);
            // Whatever word is in the top stack slot after the call is ORed into the output word,
            // and the return value becomes 1.
            ctx.R1 = Loads.Word(ctx.R5); // ldr r1, [r5]
            ctx.R0 = Loads.Word(ctx.R13); // ldr r0, [r13]
            ctx.R0 = ctx.R0 | ctx.R1; // orr r0, r1
            Memory.Write32(ctx.R5, ctx.R0); // str r0, [r5]
            ctx.R0 = 0x00000001u; // mov r0, #1
        l_0201ce72:;
            uint _pop_c_1c, _pop_t_1d;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce60, 3, true);
                // The next node is read from node+0x10; a zero link ends the walk.
                ctx.R4 = Loads.Word(ctx.R4 + 0x10u); // ldr r4, [r4, #0x10]
                uint _cmp_16 = ctx.R4; uint _cmp_s_17 = 0x00000000u; ctx.C = _cmp_16 >= _cmp_s_17; uint _cmp_r_18 = (uint)((ulong)_cmp_16 - (ulong)_cmp_s_17);
                ctx.V = ((_cmp_16 ^ _cmp_s_17) & (_cmp_16 ^ _cmp_r_18) & 0x80000000u) != 0;
                ctx.N = (_cmp_r_18 & 0x80000000u) != 0; ctx.Z = _cmp_r_18 == 0; // cmp r4, #0
                if (!ctx.Z) // bne #0x201ce3e
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ce3e, true);
                    goto l_0201ce3e;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ce60, 1, true);
            {
                // pop {r3-r7, r15}
                uint _pop_1a = ctx.R13;
                uint _pop_r_1b = _pop_1a;
                ctx.R3 = Memory.Read32(_pop_r_1b);
                ctx.R4 = Memory.Read32(_pop_r_1b + 0x4u);
                ctx.R5 = Memory.Read32(_pop_r_1b + 0x8u);
                ctx.R6 = Memory.Read32(_pop_r_1b + 0xCu);
                ctx.R7 = Memory.Read32(_pop_r_1b + 0x10u);
                // The saved lr is popped straight into the program counter, so its bit 0 also
                // picks the Thumb state on return.
                _pop_c_1c = Memory.Read32(_pop_r_1b + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_r_1b, 6, false);
                ctx.R13 = _pop_1a + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_c_1c, (_pop_c_1c & 1u) != 0);
            }
                // A popped address equal to the entry link register is an ordinary return.
                // Addresses of this routine's own labels loop back into the body.
                if ((_pop_c_1c & ~1u) == ret_cpsr_t) goto l_return;
                _pop_t_1d = _pop_c_1c & ~1u;
                switch (_pop_t_1d)
                {
                    case 0x0201ce3e:
                        goto l_0201ce3e;
                    case 0x0201ce68:
                        goto l_0201ce68;
                }
            } while (_pop_t_1d == 0x0201ce72);
            // The unsigned subtraction wraps for addresses below the start, so one compare catches
            // any other target inside the routine, from 0x0201CE32 up to 0x0201CE79, which cannot
            // be entered here.
            if ((_pop_c_1c & ~1u) - 0x0201ce32u < 0x48u)
            {
                throw Recomp.JumpError("FUN_0201CE30", 0x0201ce78, _pop_c_1c);
            }
            // Any address outside the routine is run as an indirect jump and then completed as a
            // tail jump back toward the caller.
            uint _saved_lr_1e = ctx.R14;
            Recomp.IndirectJump(ctx, _pop_c_1c);
            Recomp.TailJump(ctx, _saved_lr_1e, ret_cpsr_t);
        l_return:;
            // CPSR bit 5, the Thumb state flag, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pop_c_1c & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Takes r0 as a record pointer, calls the record's handler until bit 0x20 of the word at
        /// record+8 is set, and returns 0x20 in r0.
        /// </summary>
        public static void FUN_0201CE7C(RecompContext ctx) // addr=0x0201ce7c
        {
            Recomp.NoteEntry(0x0201ce7c); // addr=0x0201ce7c
            uint ret_cpsr_t = ctx.R14 & ~1u; // saved-RA-marker
            if (Recomp.HasPendingResume)
            {
                // Resume points cover only the loop head and the point right after the handler
                // call.
                if (Recomp.TakePendingResume(0x0201ce88)) goto l_0201ce88;
                if (Recomp.TakePendingResume(0x0201cea0)) goto l_0201cea0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce60, 2, true) + CPUTiming.FetchCycles(0x0201ce80, 4, true);
            Recomp.NoteBlock(ctx, 0x0201ce7c); // addr=0x0201ce7c
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ce7c);
        {
            // push {r3-r7, r14}
            uint _push_20 = ctx.R13;
            uint _push_20f = _push_20 - 0x18;
            Memory.Write32(_push_20f, ctx.R3);
            Memory.Write32(_push_20f + 0x4u, ctx.R4);
            Memory.Write32(_push_20f + 0x8u, ctx.R5);
            Memory.Write32(_push_20f + 0xCu, ctx.R6);
            Memory.Write32(_push_20f + 0x10u, ctx.R7);
            Memory.Write32(_push_20f + 0x14u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_20f, 6, true);
            ctx.R13 = _push_20 - 0x18;
        }
            ctx.R5 = ctx.R0; // mov r5, r0
            ctx.R4 = ctx.R5; // mov r4, r5
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201ceac);
            // The base of a table of code addresses, indexed below by a byte taken from the
            // record.
            ctx.R7 = 0x020fa7b0u; // literal @ 0201CEAC (020FA7B0)
            // r4 points at the status word at record+8, and r6 holds the bit 0x40 that is cleared
            // there before each handler call.
            ctx.R4 = ctx.R4 + 0x00000008u; // add r4, #8
            ctx.R6 = 0x00000040u; // mov r6, #0x40
        l_0201ce88:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ce80, 12, true);
            Recomp.NoteBlock(ctx, 0x0201ce88); // addr=0x0201ce88
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ce88);
            ctx.R0 = Loads.Word(ctx.R4); // ldr r0, [r4]
            ctx.R1 = 0x000000E0u; // mov r1, #0xe0
            ctx.R0 = ctx.R0 & ~ctx.R6; // bic r0, r6
            Memory.Write32(ctx.R4, ctx.R0); // str r0, [r4]
            // The record's first word points at a byte. Its top three bits are passed to the
            // handler in r1, and its low five bits choose the table entry.
            ctx.R0 = Loads.Word(ctx.R5); // ldr r0, [r5]
            ctx.R2 = Memory.Read8(ctx.R0); // ldrb r2, [r0]
            uint _add_1_0 = ctx.R5; uint _add_s_1_1 = 0x00000000u; uint _add_r_1_2 = (uint)((ulong)_add_1_0 + _add_s_1_1);
            ctx.V = (~(_add_1_0 ^ _add_s_1_1) & (_add_1_0 ^ _add_r_1_2) & 0x80000000u) != 0; ctx.R0 = _add_r_1_2; // add r0, r5, #0
            ctx.R1 = ctx.R1 & ctx.R2; // and r1, r2
            // Shifting left 27 then right 25 turns the low five bits into a word offset. For
            // example, byte 0x67 gives index 7, offset 0x1C and entry 0x020FA7CC, with r1 = 0x60.
            ctx.R2 = ctx.R2 << 27; // lsl r2, r2, #0x1b
            uint _lsr_1_3 = ctx.R2 >> 25; // lsrs r2, r2, #0x19
            ctx.N = (int)_lsr_1_3 < 0;
            ctx.Z = _lsr_1_3 == 0;
            ctx.C = (ctx.R2 & 0x01000000u) != 0;
            ctx.R2 = _lsr_1_3;
            ctx.R2 = Loads.Word(ctx.R7 + ctx.R2); // ldr r2, [r7, r2]
            ctx.R14 = 0x0201cea1; // blx r2
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1u) != 0);
            ctx.R14 = 0x0201cea1;
            // The handler gets the record pointer in r0, because the add of zero copies r5 into
            // r0.
            Recomp.LookupFunc(ctx.R2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201cea0))
            {
                return;
            }
        l_0201cea0:;
            uint _pop_c_2e, _pop_t_2f;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201cea0, 4, true);
                // Bit 0x20 of the status word ends the loop. While it is clear, bit 0x40 is
                // cleared again and the handler is called again.
                ctx.R1 = Loads.Word(ctx.R5 + 0x8u); // ldr r1, [r5, #8]
                ctx.R0 = 0x00000020u; // mov r0, #0x20
                uint _b_23 = ctx.R0 & ctx.R1; // test r0 against r1
                ctx.N = (_b_23 & 0x80000000u) != 0; ctx.Z = _b_23 == 0;
                if (ctx.Z) // beq #0x201ce88
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ce88, true);
                    goto l_0201ce88;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201cea0, 1, true);
            {
                // pop {r3-r7, r15}
                uint _pop_25 = ctx.R13;
                uint _pop_r_27 = _pop_25;
                ctx.R3 = Memory.Read32(_pop_r_27);
                ctx.R4 = Memory.Read32(_pop_r_27 + 0x4u);
                ctx.R5 = Memory.Read32(_pop_r_27 + 0x8u);
                ctx.R6 = Memory.Read32(_pop_r_27 + 0xCu);
                ctx.R7 = Memory.Read32(_pop_r_27 + 0x10u);
                _pop_c_2e = Memory.Read32(_pop_r_27 + 0x14u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_r_27, 6, false);
                ctx.R13 = _pop_25 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_c_2e, (_pop_c_2e & 1u) != 0);
            }
                if ((_pop_c_2e & ~1u) == ret_cpsr_t) goto l_return;
                _pop_t_2f = _pop_c_2e & ~1u;
                if (_pop_t_2f == 0x0201ce88) goto l_0201ce88;
            } while (_pop_t_2f == 0x0201cea0);
            // The range 0x0201CE7E to 0x0201CEAF covers this routine's body; a popped address
            // inside it that is not a known label is reported as a jump error.
            if ((_pop_c_2e & ~1u) - 0x0201ce7eu < 0x32u)
            {
                throw Recomp.JumpError("FUN_0201CE7C", 0x0201cea8, _pop_c_2e);
            }
            uint _saved_lr_30 = ctx.R14;
            Recomp.IndirectJump(ctx, _pop_c_2e);
            Recomp.TailJump(ctx, _saved_lr_30, ret_cpsr_t);
        l_return:;
            // CPSR bit 5, the Thumb state flag, is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pop_c_2e & 1u) << 5), 0xFF);
        }
    }
}
#pragma warning restore CS8603
#pragma warning restore CS8625
#pragma warning restore CS0219
#pragma warning restore CS0162
// func-end FUN_0201CE30
