/*
 * Reads and updates a structure whose base arrives in R0. The structure holds four 0x200-byte
 * slots and a slot index at offset 0x808. When the current slot's first halfword is zero, it picks
 * a slot one or two ahead, hands that slot to FUN_01FF979C, writes masked values into the first
 * halfwords of the new and old slots, and advances the index by one. It then passes the old slot
 * to FUN_0200BA68, and that call's result decides whether to mark a table entry and step a
 * counter, store 5 at offset 0x81C, or return directly. Calls to FUN_02004984 and FUN_02004998
 * bracket the work, and the second receives the first's result. Each Thumb instruction is mirrored
 * on ctx registers, Scheduler.Cycles is charged per block, and the resume machinery can re-enter
 * the code at any call site or branch label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R1 is saved at sp+0xC and only compared with 1 later. On return R0 holds one of these:
        /// FUN_02004998's result on the early path, the 0 or 2 from FUN_0200BA68, 5, or 0x80A,
        /// depending on the path taken.
        /// </summary>
        public static void FUN_0200C260(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200C260u);
            // The caller's return address without its Thumb bit. All three epilogues compare the
            // popped PC against it to tell a normal return from a jump elsewhere.
            var _ret_0 = ctx.R14 & ~1u;
            // When a resume is pending, control goes straight to the label matching the stored
            // call site or branch target, skipping the prologue and all code before that label.
            if (Recomp.HasPendingResume)
            {
                const uint _resume_cs_0 = 0x0200C26C;
                if (Recomp.TakePendingResume(_resume_cs_0))
                    goto cs_200c26c;
                const uint _resume_cs_1 = 0x0200C27E;
                if (Recomp.TakePendingResume(_resume_cs_1))
                    goto cs_200c27e;
                const uint _resume_cs_2 = 0x0200C29E;
                if (Recomp.TakePendingResume(_resume_cs_2))
                    goto cs_200c29e;
                const uint _resume_cs_3 = 0x0200C2A0;
                if (Recomp.TakePendingResume(_resume_cs_3))
                    goto cs_200c2a0;
                const uint _resume_cs_4 = 0x0200C2AE;
                if (Recomp.TakePendingResume(_resume_cs_4))
                    goto cs_200c2ae;
                const uint _resume_cs_5 = 0x0200C2D4;
                if (Recomp.TakePendingResume(_resume_cs_5))
                    goto cs_200c2d4;
                const uint _resume_cs_6 = 0x0200C2DA;
                if (Recomp.TakePendingResume(_resume_cs_6))
                    goto cs_200c2da;
                const uint _resume_cs_7 = 0x0200C302;
                if (Recomp.TakePendingResume(_resume_cs_7))
                    goto cs_200c302;
                const uint _resume_cs_8 = 0x0200C324;
                if (Recomp.TakePendingResume(_resume_cs_8))
                    goto cs_200c324;
                const uint _resume_cs_9 = 0x0200C336;
                if (Recomp.TakePendingResume(_resume_cs_9))
                    goto cs_200c336;
                const uint _resume_cs_10 = 0x0200C33A;
                if (Recomp.TakePendingResume(_resume_cs_10))
                    goto cs_200c33a;
            }
            // Charges the opening block's fetch cycles and lets pending scheduler events run once
            // Cycles reaches NextEvent, before any register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C260u, 6, true);
            Recomp.NoteBlock(ctx, 0x0200C260u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200C260u);
            // push {r3, r4, r5, r6, r7, lr}
            var _sp_push = (uint)(ctx.R13 - 0x18u);
            // Saved frame: R3 to R7 at the lowest five words and the return address at offset 20,
            // which the pops later read back as the PC.
            Memory.Write32(_sp_push +  0u, ctx.R3);
            Memory.Write32(_sp_push +  4u, ctx.R4);
            Memory.Write32(_sp_push +  8u, ctx.R5);
            Memory.Write32(_sp_push + 12u, ctx.R6);
            Memory.Write32(_sp_push + 16u, ctx.R7);
            Memory.Write32(_sp_push + 20u, ctx.R14);
            // Credits back the cycles that CPUTiming.SequentialSaving gives for six consecutive
            // word stores, since they were written as one block.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_push, 6, true);
            // SP drops once for the six saved registers and again for 0x18 bytes of locals. The
            // locals are: three outgoing arguments at sp+0 to sp+8, R1 at sp+0xC, FUN_0200B018's
            // result at sp+0x10 and FUN_02004984's result at sp+0x14.
            ctx.R13 = (uint)(ctx.R13 - 0x18u);
            // sub sp, sp, #0x18
            ctx.R13 = (uint)(ctx.R13 - 0x18u);
            // add r5, r0, #0
            {
                // Copies the base into R5, a register preserved across calls under the ARM calling
                // convention, so every later field access can use it; flags follow Thumb ADD
                // rules.
                var _x = ctx.R0;
                var _y = 0u;
                var _r = _x + _y;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = 4294967296UL <= ((ulong)_x + _y);
                ctx.V = ((_x ^ _r) & (_y ^ _r) & 0x80000000u) != 0;
                ctx.R5 = _r;
            }
            // str r1, [sp, #0xc]
            Memory.Write32(ctx.R13 + 0xCu, ctx.R1);
            // bl 0x02004984
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            // The return address carries bit 0 set so the callee returns in Thumb state; the
            // active-call stack records the same site without that bit.
            ctx.R14 = 0x0200C26Du;
            Recomp.PushActiveCall(0x0200C26Cu);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume at this call site, the function returns
            // at once, leaving its frame as it stands.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C26Cu)) return;
        cs_200c26c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C260u, 7, true);
            // ldr r6, =0x808
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C340u);
            // Offset 0x808 holds the slot index. Shifting it left by 9 gives the slot's byte
            // offset, so index 2 gives 0x400, and the halfword read there is that slot's first
            // halfword.
            ctx.R6 = 2056u;
            // str r0, [sp, #0x14]
            Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
            // ldrh r1, [r5, r6]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
            // lsl r1, r1, #9
            ctx.R1 = ctx.R1 << 9;
            // ldrh r1, [r5, r1]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
            // cmp r1, #0
            {
                // A nonzero first halfword means the current slot is in use, and the branch below
                // skips all slot updates.
                var _x = ctx.R1;
                var _y = 0u;
                var _r = (uint)(_x - _y);
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((_x ^ _y) & (_x ^ _r) & 0x80000000u) != 0;
            }
            // bne 0x0200c336
            if (!ctx.Z)
            {
                // This path only calls FUN_02004998 with FUN_02004984's result, then returns.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C336u, true);
                goto cs_200c336;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C260u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B018u, true);
            // bl 0x0200b018
            ctx.R14 = 0x0200C27Fu;
            Recomp.PushActiveCall(0x0200C27Eu);
            // R0 still holds FUN_02004984's result here; the value returned is kept at sp+0x10 for
            // two later uses.
            Funcs.FUN_0200B018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C27Eu)) return;
        cs_200c27e:
            // ldrh r7, [r5, r6]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C260u, 1, true) + CPUTiming.FetchCycles(0x0200C280u, 10, true);
            // R7 keeps the old index through the later calls. R4 becomes (old+1)&3, and the shift
            // pair trims it to 16 bits; old index 3 gives R4 = 0.
            ctx.R7 = Loads.Halfword(ctx.R5 + ctx.R6);
            // str r0, [sp, #0x10]
            Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
            // mov r0, #3
            ctx.R0 = 3u;
            // add r1, r7, #1
            ctx.R1 = ctx.R7 + 1u;
            // and r1, r0
            ctx.R1 = ctx.R1 & ctx.R0;
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // add r6, r6, #0x10
            ctx.R6 = ctx.R6 + 0x10u;
            // lsr r4, r1, #0x10
            ctx.R4 = ctx.R1 >> 16;
            // ldrh r1, [r5, r6]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
            // cmp r1, #1
            var _and_2 = ctx.R1 - 1u;
            // Only Z is produced since bne reads nothing else. When the halfword at 0x818 equals 1
            // the slot two ahead is chosen.
            ctx.Z = (_and_2 == 0u);
            // bne 0x0200c29e
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C29Eu, true);
                goto cs_200c29e;
            }
            // Computes (R4+1)&3, two past the old index: old 3 gives R4 0 and then 1 here.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C280u, 5, true);
            // add r1, r4, #1
            ctx.R1 = ctx.R4 + 1u;
            // and r0, r1
            ctx.R0 = ctx.R0 & ctx.R1;
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // lsr r0, r0, #0x10
            ctx.R0 = ctx.R0 >> 16;
            // b 0x0200c2a0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C2A0u, true);
            goto cs_200c2a0;
        // When the halfword at 0x818 is not 1, the slot chosen is the one right after the old
        // index.
        cs_200c29e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C280u, 1, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
        // R6 becomes the chosen slot's byte offset, and FUN_01FF979C receives 0, that slot's
        // address and 0x200, the slot size.
        cs_200c2a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C2A0u, 7, true);
            // lsl r6, r0, #9
            ctx.R6 = ctx.R0 << 9;
            // mov r2, #2
            ctx.R2 = 2u;
            // mov r0, #0
            ctx.R0 = 0u;
            // add r1, r5, r6
            {
                var _x = ctx.R5;
                var _y = ctx.R6;
                var _r = _x + _y;
                // This add updates only V; N, Z and C come from the shift that follows, which
                // leaves V alone.
                ctx.V = ((_x ^ _r) & (_y ^ _r) & 0x80000000u) != 0;
                ctx.R1 = _r;
            }
            // lsl r2, r2, #8
            var _lsl_in_20 = ctx.R2;
            var _lsl_res_21 = _lsl_in_20 << 8;
            ctx.N = (_lsl_res_21 & 0x80000000u) != 0;
            ctx.Z = (_lsl_res_21 == 0);
            // For a shift by 8 the carry is input bit 24, the last bit shifted out; with R2 = 2 it
            // is clear and the result is 0x200.
            ctx.C = ((_lsl_in_20 & 0x01000000u) != 0);
            ctx.R2 = _lsl_res_21;
            Scheduler.Cycles += 2;
            // bl 0x01ff979c
            ctx.R14 = 0x0200C2AFu;
            Recomp.PushActiveCall(0x0200C2AEu);
            Funcs.FUN_01FF979C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C2AEu)) return;
        cs_200c2ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C2A0u, 9, true) + CPUTiming.FetchCycles(0x0200C2C0u, 6, true);
            // ldr r3, =0x80e
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C344u);
            // Offset 0x80E holds a mask. FUN_0200B018's result, with bit 0 forced on and ANDed
            // with that mask, becomes the new slot's first halfword. Offset 0x808 then gets R4, so
            // the index moves by exactly one even when the slot two ahead was used. The old slot's
            // first halfword is then set to the plain mask.
            ctx.R3 = 2062u;
            // ldr r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            // mov r1, #1
            ctx.R1 = 1u;
            // ldrh r2, [r5, r3]
            ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R3);
            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
            // and r0, r2
            ctx.R0 = ctx.R0 & ctx.R2;
            // strh r0, [r5, r6]
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            // sub r0, r3, #6
            ctx.R0 = ctx.R3 - 6u;
            // strh r4, [r5, r0]
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R4);
            // ldrh r0, [r5, r3]
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R3);
            // lsl r6, r7, #9
            ctx.R6 = ctx.R7 << 9;
            // strh r0, [r5, r6]
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            // ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 0xCu);
            // cmp r0, #1
            {
                // Only a saved R1 of exactly 1 clears bit 0 of the old slot's first halfword; any
                // other value leaves the mask as written.
                var _x = ctx.R0;
                var _y = 1u;
                var _r = (uint)(_x - _y);
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((_x ^ _y) & (_x ^ _r) & 0x80000000u) != 0;
            }
            // bne 0x0200c2d4
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C2D4u, true);
                goto cs_200c2d4;
            }
            // R6 now holds the old slot's offset, R7 shifted by 9.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C2C0u, 4, true);
            // ldrh r1, [r5, r6]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R6);
            // ldr r0, =0xfffe
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C348u);
            // 0xFFFE clears only bit 0. The result is below 0x10000, so N always comes out clear.
            ctx.R0 = 0xFFFEu;
            // and r0, r1
            var _and_4 = ctx.R0 & ctx.R1;
            ctx.N = (_and_4 & 0x80000000u) != 0;
            ctx.Z = (_and_4 == 0);
            ctx.R0 = _and_4;
            // strh r0, [r5, r6]
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
        cs_200c2d4:
            // ldr r0, [sp, #0x14]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C2C0u, 3, true);
            // Both the early path and this one pass FUN_02004984's saved result to FUN_02004998.
            ctx.R0 = Loads.Word(ctx.R13 + 0x14u);
            // bl 0x02004998
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200C2DBu;
            Recomp.PushActiveCall(0x0200C2DAu);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C2DAu)) return;
        cs_200c2da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C2C0u, 3, true) + CPUTiming.FetchCycles(0x0200C2E0u, 16, true) + CPUTiming.FetchCycles(0x0200C300u, 1, true);
            // ldr r4, =0x80e
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C344u);
            // Builds FUN_0200BA68's arguments. R0 = 0x0200BFDD, R1 = base, R2 = old slot address,
            // R3 = halfword at 0x814. The stack words at sp, sp+4 and sp+8, the places the ARM
            // calling convention uses past R3, get: FUN_0200B018's result masked by 0x80E, the
            // halfword at 0x816, and 1.
            ctx.R4 = 2062u;
            // ldr r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            // ldrh r1, [r5, r4]
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R4);
            // add r3, r4, #6
            ctx.R3 = ctx.R4 + 6u;
            // add r2, r5, r6
            ctx.R2 = ctx.R5 + ctx.R6;
            // and r0, r1
            ctx.R0 = ctx.R0 & ctx.R1;
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // lsr r0, r0, #0x10
            ctx.R0 = ctx.R0 >> 16;
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r0, #8
            ctx.R0 = ctx.R0 + 8u;
            // ldrh r0, [r5, r0]
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            // add r1, r5, #0
            {
                var _x = ctx.R5;
                var _y = 0u;
                var _r = _x + _y;
                // Carry is detected as unsigned wraparound of the sum; adding 0 never wraps, so C
                // ends clear.
                ctx.C = _r < _x;
                ctx.V = ((_x ^ _r) & (_y ^ _r) & 0x80000000u) != 0;
                ctx.R1 = _r;
            }
            // str r0, [sp, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // mov r0, #1
            {
                // Thumb MOV immediate sets only N and Z, leaving C and V from the add above.
                var _x = 1u;
                ctx.N = (_x & 0x80000000u) != 0u;
                ctx.Z = (_x == 0u);
                ctx.R0 = _x;
            }
            // str r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // ldrh r3, [r5, r3]
            ctx.R3 = Loads.Halfword(ctx.R5 + ctx.R3);
            // ldr r0, =0x0200bfdd
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C34Cu);
            // Bit 0 set is the form ARM uses for a Thumb code address.
            ctx.R0 = 0x0200BFDDu;
            // bl 0x0200ba68
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200BA68u, true);
            ctx.R14 = 0x0200C303u;
            Recomp.PushActiveCall(0x0200C302u);
            Funcs.FUN_0200BA68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C302u)) return;
        cs_200c302:
            // cmp r0, #7
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C300u, 2, true);
            // Only Z is computed. A result of 7 takes the table-and-counter path; any other value
            // goes to cs_200c324.
            var _cmp_3 = ctx.R0 - 7u;
            ctx.Z = (_cmp_3 == 0u);
            // bne 0x0200c324
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C324u, true);
                goto cs_200c324;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C300u, 13, true) + CPUTiming.FetchCycles(0x0200C320u, 2, true);
            // lsl r0, r7, #1
            ctx.R0 = ctx.R7 << 1;
            // add r1, r5, r0
            ctx.R1 = ctx.R5 + ctx.R0;
            // mov r0, #1
            ctx.R0 = 1u;
            // ldr r2, =0xffff
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C350u);
            // 0xFFFF is written into a table of halfwords at base+0x800 indexed by the old index.
            // Old index 2, for example, writes offset 0x804.
            ctx.R2 = 65535u;
            // lsl r0, r0, #0xb
            ctx.R0 = ctx.R0 << 11;
            // strh r2, [r1, r0]
            Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
            // sub r0, r4, #4
            ctx.R0 = ctx.R4 - 4u;
            // ldrh r0, [r5, r0]
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
            // add sp, #0x18
            ctx.R13 = (uint)(ctx.R13 + 0x18u);
            // add r1, r0, #1
            ctx.R1 = ctx.R0 + 1u;
            // mov r0, #3
            ctx.R0 = 3u;
            // and r1, r0
            ctx.R1 = ctx.R1 & ctx.R0;
            // sub r0, r4, #4
            {
                // R4 still holds 0x80E, so this yields 0x80A, the counter's offset. The counter
                // was read and stepped modulo 4 above, so 3 wraps to 0. The SP add before it drops
                // the locals so the pop finds the saved registers.
                var _x = ctx.R4;
                var _y = 4u;
                var _r = (uint)(_x - _y);
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((_x ^ _y) & (_x ^ _r) & 0x80000000u) != 0;
                ctx.R0 = _r;
            }
            // strh r1, [r5, r0]
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            // pop {r3, r4, r5, r6, r7, pc}
            {
                // Restores R3 to R7 and reads the saved return address as the new PC, then
                // releases the 0x18-byte save area.
                var _sp_r7 = (uint)(ctx.R13 + 0x0u);
                ctx.R3 = Memory.Read32(_sp_r7 +  0u);
                ctx.R4 = Memory.Read32(_sp_r7 +  4u);
                ctx.R5 = Memory.Read32(_sp_r7 +  8u);
                ctx.R6 = Memory.Read32(_sp_r7 + 12u);
                ctx.R7 = Memory.Read32(_sp_r7 + 16u);
                var _pop_pc_r7 = Memory.Read32(_sp_r7 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_r7, 6, false);
                ctx.R13 = (uint)(ctx.R13 + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_pc_r7, (_pop_pc_r7 & 1) != 0);
                // A popped PC that differs from the entry return address is handled as a jump: a
                // known label inside this function is resumed directly.
                if ((_pop_pc_r7 & ~1u) != _ret_0)
                {
                    switch (_pop_pc_r7 & ~1u)
                    {
                        case 0x0200C29E: goto cs_200c29e;
                        case 0x0200C2A0: goto cs_200c2a0;
                        case 0x0200C2D4: goto cs_200c2d4;
                        case 0x0200C324: goto cs_200c324;
                        case 0x0200C336: goto cs_200c336;
                        case 0x0200C33A: goto cs_200c33a;
                        default: break;
                    }
                    // The unsigned subtraction also wraps addresses below 0x0200C262, so one
                    // compare covers both bounds. For example 0x0200C300 gives 0x9E, under 0xF2,
                    // and raises JumpError.
                    if ((_pop_pc_r7 & ~1u) - 0x0200C262u < 0x000000F2u)
                        throw Recomp.JumpError("FUN_0200C260", 0x0200C322u, _pop_pc_r7);
                    var _lr_r7 = ctx.R14;
                    // Any other target runs through IndirectJump, then TailJump with the R14 read
                    // before that call and the entry return address.
                    Recomp.IndirectJump(ctx, _pop_pc_r7);
                    Recomp.TailJump(ctx, _lr_r7, _ret_0);
                }
                // Rebuilds the Thumb bit (CPSR bit 5) from bit 0 of the return address and keeps
                // the other CPSR bits, writing with field mask 0xFF.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (_pop_pc_r7 & 1u) << 5, 0xFF);
                return;
            }
        cs_200c324:
            // cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C320u, 2, true);
            {
                // Reached with R0 holding FUN_0200BA68's result whenever it is not 7; results 0
                // and 2 leave without further writes.
                var _x = ctx.R0;
                var _y = 0u;
                var _r = (uint)(_x - _y);
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((_x ^ _y) & (_x ^ _r) & 0x80000000u) != 0;
            }
            // beq 0x0200c33a
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C33Au, true);
                goto cs_200c33a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C320u, 2, true);
            // cmp r0, #2
            {
                var _x = ctx.R0;
                var _y = 2u;
                var _r = (uint)(_x - _y);
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((_x ^ _y) & (_x ^ _r) & 0x80000000u) != 0;
            }
            // beq 0x0200c33a
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C33Au, true);
                goto cs_200c33a;
            }
            // Any result other than 0, 2 or 7 stores 5 at 0x81C, which is R4's 0x80E plus 0xE, and
            // returns 5.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C320u, 5, true);
            // mov r0, #5
            ctx.R0 = 5u;
            // add r4, #0xe
            {
                var _x = ctx.R4;
                var _y = 0xEu;
                var _r = _x + _y;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = (_r == 0);
                ctx.C = _r < _x;
                ctx.V = ((_x ^ _r) & (_y ^ _r) & 0x80000000u) != 0;
                ctx.R4 = _r;
            }
            // add sp, #0x18
            ctx.R13 = (uint)(ctx.R13 + 0x18u);
            // strh r0, [r5, r4]
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            // pop {r3, r4, r5, r6, r7, pc}
            {
                var _sp_r7 = (uint)(ctx.R13 + 0x0u);
                ctx.R3 = Memory.Read32(_sp_r7 +  0u);
                ctx.R4 = Memory.Read32(_sp_r7 +  4u);
                ctx.R5 = Memory.Read32(_sp_r7 +  8u);
                ctx.R6 = Memory.Read32(_sp_r7 + 12u);
                ctx.R7 = Memory.Read32(_sp_r7 + 16u);
                var _pop_pc_r7 = Memory.Read32(_sp_r7 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_r7, 6, false);
                ctx.R13 = (uint)(ctx.R13 + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_pc_r7, (_pop_pc_r7 & 1) != 0);
                if ((_pop_pc_r7 & ~1u) != _ret_0)
                {
                    switch (_pop_pc_r7 & ~1u)
                    {
                        case 0x0200C29E: goto cs_200c29e;
                        case 0x0200C2A0: goto cs_200c2a0;
                        case 0x0200C2D4: goto cs_200c2d4;
                        case 0x0200C324: goto cs_200c324;
                        case 0x0200C336: goto cs_200c336;
                        case 0x0200C33A: goto cs_200c33a;
                        default: break;
                    }
                    // Same epilogue checks as above; JumpError here reports 0x0200C334 as the
                    // pop's location.
                    if ((_pop_pc_r7 & ~1u) - 0x0200C262u < 0x000000F2u)
                        throw Recomp.JumpError("FUN_0200C260", 0x0200C334u, _pop_pc_r7);
                    var _lr_r7 = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_pc_r7);
                    Recomp.TailJump(ctx, _lr_r7, _ret_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | (_pop_pc_r7 & 1u) << 5, 0xFF);
                return;
            }
        cs_200c336:
            // bl 0x02004998
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C320u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            // Early path taken when the current slot's first halfword was nonzero; R0 still holds
            // FUN_02004984's result.
            ctx.R14 = 0x0200C33Bu;
            Recomp.PushActiveCall(0x0200C33Au);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C33Au)) return;
        cs_200c33a:
            {
                // add sp, #0x18
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200C320u, 2, true);
                // Shared exit for the early path and for results 0 and 2, returning R0 unchanged.
                ctx.R13 = (uint)(ctx.R13 + 0x18u);
                // pop {r3, r4, r5, r6, r7, pc}
                var _sp_r7 = (uint)(ctx.R13 + 0x0u);
                ctx.R3 = Memory.Read32(_sp_r7 +  0u);
                ctx.R4 = Memory.Read32(_sp_r7 +  4u);
                ctx.R5 = Memory.Read32(_sp_r7 +  8u);
                ctx.R6 = Memory.Read32(_sp_r7 + 12u);
                ctx.R7 = Memory.Read32(_sp_r7 + 16u);
                var _pop_pc_r7 = Memory.Read32(_sp_r7 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_r7, 6, false);
                ctx.R13 = (uint)(ctx.R13 + 0x18u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_pop_pc_r7, (_pop_pc_r7 & 1) != 0);
                if ((_pop_pc_r7 & ~1u) != _ret_0)
                {
                    switch (_pop_pc_r7 & ~1u)
                    {
                        case 0x0200C29E: goto cs_200c29e;
                        case 0x0200C2A0: goto cs_200c2a0;
                        case 0x0200C2D4: goto cs_200c2d4;
                        case 0x0200C324: goto cs_200c324;
                        case 0x0200C336: goto cs_200c336;
                        case 0x0200C33A: goto cs_200c33a;
                        default: break;
                    }
                    // JumpError from this exit reports 0x0200C33C.
                    if ((_pop_pc_r7 & ~1u) - 0x0200C262u < 0x000000F2u)
                        throw Recomp.JumpError("FUN_0200C260", 0x0200C33Cu, _pop_pc_r7);
                    var _lr_r7 = ctx.R14;
                    Recomp.IndirectJump(ctx, _pop_pc_r7);
                    Recomp.TailJump(ctx, _lr_r7, _ret_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~32u | (_pop_pc_r7 & 1u) << 5, 0xFF);
            }
        }
    }
}
