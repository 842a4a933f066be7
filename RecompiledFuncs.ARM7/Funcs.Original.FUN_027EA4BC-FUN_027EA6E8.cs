/*
 * Runs one ARM7 routine split across five C# methods that hand control to each other by direct
 * calls. They share the RecompContext registers, emulated memory and a 48-byte stack frame pushed
 * in FUN_027EA4BC. FUN_027EA4BC saves a halfword at a pooled address and writes 0x8001 there, then
 * polls two halfwords until a ready state appears, then picks a path from the halfword at offset
 * 1532 of the block that *R7 points to. Values 2 and 5 run a fixed series of calls through the
 * function pointer in R4; value 3 runs two counted loops: FUN_027EA67C with static_2_027EA638,
 * then FUN_027EA6E8 with static_2_027EA698. FUN_027EA6E8 restores the saved halfword, pops the
 * frame and returns 0, and the later methods rely on R4-R11 and R13 as FUN_027EA4BC set them.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

/// <summary>Logic around 0x027EA4BC, 0x027EA638, 0x027EA67C, 0x027EA698, 0x027EA6E8.</summary>
public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Takes R0 as a bit index (the shift uses its low byte) and R1 as a selector between two
        /// function pointers; R14 is the return address, kept with bit 0 cleared as r14_addr for
        /// the tail branches.
        /// </summary>
        public static void FUN_027EA4BC(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41854140);
            uint r14_addr = ctx.R14 & ~1u;
#pragma warning disable CS0162
            // When a suspended flow is being resumed, jumps straight to the label just after the
            // call site whose return address matches, skipping the prologue so the stack push is
            // not repeated.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854220)) goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854256)) goto L1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854304)) goto L2;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854344)) goto L3;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854352)) goto L4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854372)) goto L5;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854380)) goto L6;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854428)) goto L7;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854456)) goto L8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854460)) goto L9;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854484)) goto L10;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854496)) goto L11;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854500)) goto L12;
            }
#pragma warning restore CS0162
            // The entry block's cycle cost is charged first; once the total reaches
            // Scheduler.NextEvent, pending events run before any register or memory work.
            Scheduler.Cycles += 80;

            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854140);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854140u);
            }

            // Pushes R1-R11 and R14 as twelve consecutive words below SP (offsets 0-44), then
            // subtracts the sequential-access saving for those twelve stores. Offsets 0 and 4 are
            // later reused as scratch slots, so the pop in FUN_027EA6E8 loads R1 and R2 from
            // whatever those slots hold by then.
            uint sp_init = ctx.R13;
            uint push_base = (sp_init - 48);
            Memory.Write32(push_base, ctx.R1);
            Memory.Write32(push_base + 4u, ctx.R2);
            Memory.Write32(push_base + 8u, ctx.R3);
            Memory.Write32(push_base + 12u, ctx.R4);
            Memory.Write32(push_base + 16u, ctx.R5);
            Memory.Write32(push_base + 20u, ctx.R6);
            Memory.Write32(push_base + 24u, ctx.R7);
            Memory.Write32(push_base + 28u, ctx.R8);
            Memory.Write32(push_base + 32u, ctx.R9);
            Memory.Write32(push_base + 36u, ctx.R10);
            Memory.Write32(push_base + 40u, ctx.R11);
            Memory.Write32(push_base + 44u, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(push_base, 12);
            ctx.R13 = sp_init - 48;
            // R7 holds the address of a pointer; every later access re-reads *R7 rather than
            // keeping the block address, so the whole chain sees the current block.
            ctx.R7 = Loads.Word(41854744u);
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R7);
            // R4 is the function pointer called indirectly throughout the chain; a zero R1 swaps
            // it below for the second pooled pointer.
            ctx.R4 = Loads.Word(41854748u);
            ctx.R0 = ctx.R0 + 768u;
            // The halfword at offset 812 (768+44) of the block is the mask tested against 1 << R5.
            ctx.R0 = Loads.Halfword(ctx.R0 + 44u);
            uint cmp_lhs = ctx.R1;
            uint cmp_rhs = 0u;
            uint cmp_sub = cmp_lhs - cmp_rhs;
            ctx.Z = (cmp_sub == 0u);
            ctx.C = (cmp_lhs >= cmp_rhs);
            ctx.V = ((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_sub) & 0x80000000u) != 0u;
            ctx.R11 = 0x1u;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)2;
                ctx.R4 = Loads.Word(41854752u);
            }
            // Tests the bit selected by R5: for R5 = 3 the mask is 8, so a halfword of 0x0008
            // continues while 0x0004 takes the early exit.
            uint shift_value = ctx.R11;
            uint shift_amount = (ctx.R5 & 255u);
            uint cmpV = ctx.R0 & Shifter.LSL(shift_value, shift_amount);
            ctx.N = (int)(cmpV) < 0;
            ctx.Z = cmpV == 0u;
            ctx.C = Shifter.LSLCarry(shift_value, shift_amount, ctx.C);
            // R6 stays 0 for the whole chain and is the value used to clear the scratch slots.
            ctx.R6 = 0x0u;
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            // Selected bit clear: leaves through static_2_027EA710 with 5 in R0, before any memory
            // outside the stack has been changed.
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)22;
                var r14_f1848 = ctx.R14;
                Funcs.static_2_027EA710(ctx);
                Recomp.TailJump(ctx, r14_f1848, r14_addr);
                return;
            }
            // R8 keeps the previous halfword at the pooled address so FUN_027EA6E8 can write it
            // back; 32769 (R11 = 1 plus 0x8000) is stored in its place. R3 and R1 then point 4
            // below and 468 above that address.
            Scheduler.Cycles += (long)42;
            ctx.R1 = Loads.Word(41854756u);
            ctx.R0 = (ctx.R11 + 32768u);
            ctx.R8 = Loads.Halfword(ctx.R1);
            Memory.Write16(ctx.R1, (ushort)(((uint)(ushort)(ctx.R0))));
            ctx.R3 = ctx.R1 - 4u;
            ctx.R1 = ctx.R1 + 468u;
// Polls until the high byte of the halfword at R3 is 2 and the halfword at R1 is 0 or 9; both are
// re-read each pass, and there is no pass limit, only cycle charging and event handling per pass.
L0:
            while (true)
            {
                Scheduler.Cycles += (long)24;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854220u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854220u);
                }
                ctx.R2 = Loads.Halfword(ctx.R3);
                ctx.R0 = Loads.Halfword(ctx.R1);
                // The halfword is zero-extended, so the arithmetic shift by 8 gives its high byte;
                // 0x0209 yields 2.
                ctx.R2 = (uint)((int)(ctx.R2) >> (0x8 & 31));
                uint _t901 = ctx.R2;
                uint _t900 = 2;
                uint _t899 = (uint)(_t901 - _t900);
                ctx.Z = _t899 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)22;
                }
                else
                {
                    Scheduler.Cycles += (long)8;
                    uint _t902 = ctx.R0;
                    ctx.Z = _t902 == 0u;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += (long)22;
                        break;
                    }
                    Scheduler.Cycles += (long)8;
                    uint _t903 = ctx.R0;
                    uint _t904 = (uint)(_t903 - 9u);
                    ctx.Z = _t904 == 0;
                    if (ctx.Z)
                    {
                        break;
                    }
                    Scheduler.Cycles += (long)22;
                }
            }
// Stores the low 16 bits of R5 at offset 958 (768+190) of the block, then reads the selector
// halfword at offset 1532 (1280+252). R1 keeps *R7 for the value-3 path at L12.
L1:
            Scheduler.Cycles += (long)52;
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 768u;
            Memory.Write16(ctx.R0 + 190u, (ushort)(ctx.R5));
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = (ctx.R1 + 1280u);
            ctx.R0 = Loads.Halfword(ctx.R0 + 252u);
            uint _t905 = ctx.R0;
            uint _t906 = 2u;
            uint _t907 = (uint)(_t905 - _t906);
            ctx.N = (int)(_t907) < 0;
            ctx.Z = (_t907 == 0);
            ctx.C = (_t905 >= _t906);
            ctx.V = ((_t905 ^ _t906) & (_t905 ^ _t907) & 0x80000000u) != 0u;
            // Dispatch: 2 and 5 both fall through to L2, 3 goes to L12, and any other value leaves
            // through static_2_027EA6FC.
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)22;
            }
            else
            {
                Scheduler.Cycles += (long)8;
                uint _t908 = ctx.R0;
                uint _t909 = 3u;
                uint _t910 = (uint)(_t908 - _t909);
                ctx.N = (int)(_t910) < 0;
                ctx.Z = (_t910 == 0);
                ctx.C = (_t908 >= _t909);
                ctx.V = ((_t908 ^ _t909) & (_t908 ^ _t910) & 0x80000000u) != 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)22;
                    goto L12;
                }
                else
                {
                    Scheduler.Cycles += (long)8;
                    uint _t911 = ctx.R0;
                    uint _t912 = 5u;
                    uint _t913 = (uint)(_t911 - _t912);
                    ctx.N = (int)(_t913) < 0;
                    ctx.Z = (_t913 == 0);
                    ctx.C = (_t911 >= _t912);
                    ctx.V = ((_t911 ^ _t912) & (_t911 ^ _t913) & 0x80000000u) != 0u;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += (long)22;
                        var r14_f1849 = ctx.R14;
                        Funcs.static_2_027EA6FC(ctx);
                        Recomp.TailJump(ctx, r14_f1849, r14_addr);
                        return;
                    }
                }
            }
L2:
            Scheduler.Cycles += (long)54;
            // R5 becomes the entry R0 minus 1 (wrapping to 0xFFFFFFFF for 0), and R10 = R5 * 6 is
            // the base for two R4 calls with R1 = 3 and R2 pointing at slot SP+4; for R0 = 3, R10
            // = 12 and the calls get 254 and 257.
            ctx.R5 = (ctx.R5 + 4294967295u);
            ctx.R0 = 0x6u;
            Scheduler.Cycles += (long)CPUTiming.Multiply(ctx.R0);
            uint _t914 = (ctx.R5 * ctx.R0);
            ctx.R10 = _t914;
            ctx.R9 = 0x3u;
            // The slot is cleared before each call and read back afterwards, and that word is
            // passed to FUN_027EB19C in R0.
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R1 = ctx.R9;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R0 = ctx.R10 + 242u;
            ctx.R14 = 41854344u;
            var _targetAddr905 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr905, (_targetAddr905 & 1) != 0);
            ctx.R14 = 41854344u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr905)(ctx);
            // If the flow is unwinding and cannot resume at this call's return address, the method
            // returns at once; otherwise it continues at the next label, the same label the entry
            // dispatch uses for that address.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854344)) return;
L3:
            Scheduler.Cycles += (long)10;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854352u;
            // Direct calls are bracketed by PushActiveCall and PopActiveCall with their return
            // address, before the same unwinding check.
            LibRecomp.ARM7.Recomp.PushActiveCall(41854352);
            Funcs.FUN_027EB19C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854352)) return;
L4:
            Scheduler.Cycles += (long)20;
            ctx.R0 = ctx.R10 + 245u;
            ctx.R1 = ctx.R9;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R14 = 41854372u;
            var _targetAddr906 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr906, (_targetAddr906 & 1) != 0);
            ctx.R14 = 41854372u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr906)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854372)) return;
L5:
            Scheduler.Cycles += (long)10;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854380u;
            LibRecomp.ARM7.Recomp.PushActiveCall(41854380);
            Funcs.FUN_027EB19C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854380)) return;
// Clears the slot again and branches on the word at offset 1544: bit 16 clear goes to L9, bits 16
// and 15 both set leave through static_2_027EA6FC, and bit 16 set with bit 15 clear continues
// below.
L6:
            Scheduler.Cycles += (long)38;
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = Loads.Word(ctx.R0 + 1544u);
            uint _t915 = ctx.R0 & 65536u;
            ctx.N = (int)(_t915) < 0;
            ctx.Z = _t915 == 0;
            ctx.C = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)22;
                goto L9;
            }
            Scheduler.Cycles += (long)8;
            uint _t916 = ctx.R0 & 32768u;
            ctx.N = (int)(_t916) < 0;
            ctx.Z = _t916 == 0;
            ctx.C = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)22;
                var r14_f1851 = ctx.R14;
                Funcs.static_2_027EA6FC(ctx);
                Recomp.TailJump(ctx, r14_f1851, r14_addr);
                return;
            }
            // Calls R4 with R0 = R5 + 340, using the R5 already decremented in L2, and R1 = 1.
            Scheduler.Cycles += (long)20;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R0 = ctx.R5 + 340u;
            ctx.R1 = 0x1u;
            ctx.R14 = 41854428u;
            var _targetAddr908 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr908, (_targetAddr908 & 1) != 0);
            ctx.R14 = 41854428u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr908)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854428)) return;
L7:
            Scheduler.Cycles += (long)48;
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = Loads.Word(ctx.R1 + 1544u);
            // Moves bits 0-4 of the slot word to bits 10-14 (shift left 27, then right 17) and ORs
            // them into the word at offset 1544; a slot of 0x1F adds 0x7C00. The result is stored
            // in the slot and passed to FUN_027EB19C in R0.
            ctx.R0 = (uint)(((uint)ctx.R0) << (0x1b & 31));
            ctx.R0 = ctx.R1 | ((uint)ctx.R0 >> (17 & 31));
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854456u;
            LibRecomp.ARM7.Recomp.PushActiveCall(41854456);
            Funcs.FUN_027EB19C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854456)) return;
// The fixed-sequence paths end here or at L11, continuing in static_2_027EA6FC with the registers
// as they stand.
L8:
            Scheduler.Cycles += (long)4;
            Scheduler.Cycles += (long)22;
            var r14_f1853 = ctx.R14;
            Funcs.static_2_027EA6FC(ctx);
            Recomp.TailJump(ctx, r14_f1853, r14_addr);
            return;
// Bit 16 clear: calls R4 with R0 = R5 + 326 (70 + 256) and R1 = 1, then passes 30 in R0 and the
// slot word in R1 to FUN_027EB16C.
L9:
            Scheduler.Cycles += (long)24;
            ctx.R0 = ctx.R5 + 70u;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R0 = (ctx.R0 + 256u);
            ctx.R1 = 0x1u;
            ctx.R14 = 41854484u;
            var _targetAddr909 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr909, (_targetAddr909 & 1) != 0);
            ctx.R14 = 41854484u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr909)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854484)) return;
L10:
            Scheduler.Cycles += (long)14;
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = 0x1eu;
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854496u;
            LibRecomp.ARM7.Recomp.PushActiveCall(41854496);
            Funcs.FUN_027EB16C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854496)) return;
L11:
            Scheduler.Cycles += (long)4;
            Scheduler.Cycles += (long)22;
            var r14_f1854 = ctx.R14;
            Funcs.static_2_027EA6FC(ctx);
            Recomp.TailJump(ctx, r14_f1854, r14_addr);
            return;
// Selector 3: R1 still holds *R7, so R9 starts at the halfword at offset 1536 plus 207, and R10 is
// cleared as the counter before the first loop test in FUN_027EA67C.
L12:
            Scheduler.Cycles += (long)22;
            ctx.R0 = (ctx.R1 + 1536u);
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R10 = 0x0u;
            ctx.R9 = (ctx.R0 + 207u);
            Scheduler.Cycles += (long)22;
            var r14_f1855 = ctx.R14;
            Funcs.FUN_027EA67C(ctx);
            Recomp.TailJump(ctx, r14_f1855, r14_addr);
        }
        /// <summary>
        /// One pass of the first loop: clears the slots at SP and SP+4, calls R4 on R9 and on R9 +
        /// R5 with R1 = R11 (1), then hands both slot words to FUN_027EB16C in R0 and R1. R5 is
        /// still the entry R0 here, since L2 did not run on this path.
        /// </summary>
        public static void static_2_027EA638(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41854520);
#pragma warning disable CS0162
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854548)) goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854568)) goto L1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854580)) goto L2;
            }
#pragma warning restore CS0162
            Scheduler.Cycles += 56;

            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854520);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854520u);
            }

            ctx.R0 = ctx.R9;
            ctx.R1 = ctx.R11;
            ctx.R2 = ctx.R13;
            Memory.Write32(ctx.R13, ctx.R6);
            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R14 = 41854548u;
            var _targetAddr817 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr817, (_targetAddr817 & 1) != 0);
            ctx.R14 = 41854548u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr817)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854548)) return;
L0:
            Scheduler.Cycles += (long)20;
            ctx.R0 = ctx.R9 + ctx.R5;
            ctx.R1 = ctx.R11;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R14 = 41854568u;
            var _targetAddr818 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr818, (_targetAddr818 & 1) != 0);
            ctx.R14 = 41854568u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr818)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854568)) return;
L1:
            Scheduler.Cycles += (long)16;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854580u;
            LibRecomp.ARM7.Recomp.PushActiveCall(41854580);
            Funcs.FUN_027EB16C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854580)) return;
L2:
            Scheduler.Cycles += (long)8;
            // Steps R9 by 15 and R10 by 1 and returns to the loop test; with a start of 207 + h,
            // pass k uses R9 = 207 + h + 15k.
            ctx.R9 = ctx.R9 + 15u;
            ctx.R10 = ctx.R10 + 1u;
            Funcs.FUN_027EA67C(ctx);
        }
        /// <summary>
        /// First loop test: repeats static_2_027EA638 while R10 is below the halfword at offset
        /// 1540 of the block, compared unsigned and re-read each time, so a count of 0 runs no
        /// passes.
        /// </summary>
        public static void FUN_027EA67C(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41854588);
            uint r14_addr = ctx.R14 & ~1u;
            Scheduler.Cycles += 24;

            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854588);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854588u);
            }

            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 1536u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
            uint cmp_lhs = ctx.R10;
            uint cmp_rhs = ctx.R0;
            uint cmp_sub = cmp_lhs - cmp_rhs;
            ctx.N = (int)(cmp_sub) < 0;
            ctx.Z = (cmp_sub == 0u);
            ctx.C = (cmp_lhs >= cmp_rhs);
            ctx.V = ((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_sub) & 0x80000000u) != 0u;
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)22;
                var r14_f1821 = ctx.R14;
                Funcs.static_2_027EA638(ctx);
                Recomp.TailJump(ctx, r14_f1821, r14_addr);
                return;
            }
            else
            {
                Scheduler.Cycles += (long)8;
            }
            // R10 restarts at 0 for the second loop, but R9 is not reset; after 2 passes from 207
            // + h, the second loop starts at 237 + h.
            ctx.R10 = 0x0u;
            Scheduler.Cycles += (long)22;
            var r14_f1822 = ctx.R14;
            Funcs.FUN_027EA6E8(ctx);
            Recomp.TailJump(ctx, r14_f1822, r14_addr);
        }
        /// <summary>
        /// One pass of the second loop: calls R4 on R9 with the slot at SP+4, then on R9 + R5 with
        /// the same slot address in R2, then ORs 0x50000 into the slot word and passes it to
        /// FUN_027EB19C.
        /// </summary>
        public static void static_2_027EA698(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41854616);
#pragma warning disable CS0162
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854640)) goto L0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854672)) goto L1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(41854688)) goto L2;
            }
#pragma warning restore CS0162
            Scheduler.Cycles += 38;

            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854616);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854616u);
            }

            Memory.Write32(ctx.R13 + 4u, ctx.R6);
            ctx.R0 = ctx.R9;
            ctx.R1 = ctx.R11;
            ctx.R2 = ctx.R13 + 4u;
            ctx.R14 = 41854640u;
            var _targetAddr822 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr822, (_targetAddr822 & 1) != 0);
            ctx.R14 = 41854640u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr822)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854640)) return;
L0:
            Scheduler.Cycles += (long)48;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = ctx.R11;
            // The slot word is shifted left by 8 and stored before the second call, so it is
            // already in the slot when R2 points there; the word read back after that call is the
            // one that gets 0x50000.
            ctx.R0 = (uint)(((uint)ctx.R0) << (0x8 & 31));
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R2 = ctx.R13 + 4u;
            ctx.R0 = ctx.R9 + ctx.R5;
            ctx.R14 = 41854672u;
            var _targetAddr824 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(_targetAddr824, (_targetAddr824 & 1) != 0);
            ctx.R14 = 41854672u;
            LibRecomp.ARM7.Recomp.LookupFunc(_targetAddr824)(ctx);
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854672)) return;
L1:
            Scheduler.Cycles += (long)32;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = (ctx.R0 | 327680u);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            Scheduler.Cycles += (long)22;
            ctx.R14 = 41854688u;
            LibRecomp.ARM7.Recomp.PushActiveCall(41854688);
            Funcs.FUN_027EB19C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41854688)) return;
L2:
            Scheduler.Cycles += (long)8;
            // Same stepping as the first loop, 15 for R9 and 1 for R10, before returning to the
            // test in FUN_027EA6E8.
            ctx.R9 = ctx.R9 + 15u;
            ctx.R10 = ctx.R10 + 1u;
            Funcs.FUN_027EA6E8(ctx);
        }
        /// <summary>
        /// Second loop test and routine exit: repeats static_2_027EA698 while R10 is below the
        /// halfword at offset 1538 of the block, compared unsigned and re-read each time.
        /// </summary>
        public static void FUN_027EA6E8(RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(41854696);
            uint r14_addr = ctx.R14 & ~1u;
            Scheduler.Cycles += 24;

            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41854696);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41854696u);
            }

            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 + 1536u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 2u);
            uint cmp_lhs = ctx.R10;
            uint cmp_rhs = ctx.R0;
            uint cmp_sub = cmp_lhs - cmp_rhs;
            ctx.N = (int)(cmp_sub) < 0;
            ctx.Z = (cmp_sub == 0u);
            ctx.C = (cmp_lhs >= cmp_rhs);
            ctx.V = ((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_sub) & 0x80000000u) != 0u;
            if (!ctx.C)
            {
                Scheduler.Cycles += (long)22;
                var r14_f1823 = ctx.R14;
                Funcs.static_2_027EA698(ctx);
                Recomp.TailJump(ctx, r14_f1823, r14_addr);
                return;
            }
            Scheduler.Cycles += (long)60;
            // Exit: writes the R8 halfword saved in FUN_027EA4BC back to the pooled address and 3
            // to the halfword 8 bytes above it, and sets R0 = 0 as the result.
            ctx.R1 = Loads.Word(41854756u);
            ctx.R0 = 0x3u;
            Memory.Write16(ctx.R1, (ushort)(((uint)(ushort)(ctx.R8))));
            Memory.Write16(ctx.R1 + 8u, (ushort)(((uint)(ushort)(ctx.R0))));
            ctx.R0 = 0x0u;
            // Pops the twelve words in push order, R1-R11 then R14, and moves SP up by 48; this
            // matches the push only when SP is where FUN_027EA4BC left it.
            uint _ldm_base = ctx.R13;
            ctx.R1 = Memory.Read32(_ldm_base + 0);
            ctx.R2 = Memory.Read32(_ldm_base + 4);
            ctx.R3 = Memory.Read32(_ldm_base + 8);
            ctx.R4 = Memory.Read32(_ldm_base + 12);
            ctx.R5 = Memory.Read32(_ldm_base + 16);
            ctx.R6 = Memory.Read32(_ldm_base + 20);
            ctx.R7 = Memory.Read32(_ldm_base + 24);
            ctx.R8 = Memory.Read32(_ldm_base + 28);
            ctx.R9 = Memory.Read32(_ldm_base + 32);
            ctx.R10 = Memory.Read32(_ldm_base + 36);
            ctx.R11 = Memory.Read32(_ldm_base + 40);
            ctx.R14 = Memory.Read32(_ldm_base + 44);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_ldm_base, 12);
            ctx.R13 = _ldm_base + 48u;
            var r14_copy_f1824 = ctx.R14;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(r14_copy_f1824, (r14_copy_f1824 & 1) != 0);
            // Returns to the popped R14. If it differs from this method's entry return address, a
            // target inside this routine's range raises JumpError, and any other target runs
            // through IndirectJump before TailJump.
            if ((r14_copy_f1824 & ~1u) != r14_addr)
            {
                if ((r14_copy_f1824 & ~1u) - 0x027EA6EAu < 46)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EA6E8", 0x027EA714u, r14_copy_f1824);
                var r14_f1851 = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, r14_copy_f1824);
                LibRecomp.ARM7.Recomp.TailJump(ctx, r14_f1851, r14_addr);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, as a BX
            // return does.
            ctx.WriteCPSR(((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x1u) << 5)), 255);
        }
    }
}
