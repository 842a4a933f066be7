/*
 * Three entry points run one body of emulated ARM7 code. The body saves R3–R5 and LR and compares
 * a halfword against the copy kept at offset 212 of a structure. When it has changed, the body
 * repeatedly adds 16715 to the field at offset 208 until that field passes a limit built from a
 * split 32-bit count. It then sets up arguments and calls FUN_037FE138. FUN_027E684C starts at the
 * prologue. static_2_027E68E0 enters at the loop head and FUN_027E6914 at the loop test, so both
 * rely on the registers and the 16-byte stack frame set up before the loop. Each block charges
 * Scheduler.Cycles and handles events once NextEvent is reached, and every path that reaches the
 * epilogue pops the frame and returns through LR.
 */
namespace RecompiledFuncs.ARM7;

using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

/// <summary>Recompiled functions for the ARM7 processor.</summary>
public static partial class Funcs
{
    /// <summary>Original versions of recompiled functions.</summary>
    public static partial class Original
    {
        /// <summary>Recompiled function at 0x27E684C.</summary>
        public static void FUN_027E684C(RecompContext ctx)
        {
            Recomp.NoteEntry(41838668u);
            // Bit 0 of LR is the Thumb flag; it is cleared here so the epilogue can tell a plain
            // return to this same address from a jump somewhere else.
            var caller = ctx.R14 & ~1u;
            // With a pending resume, the first listed address that TakePendingResume accepts sends
            // control straight to its label, skipping the prologue. If none match, execution falls
            // through to the start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41838816u)) goto pc_0x27e6860;
                if (Recomp.TakePendingResume(41838864u)) goto pc_0x27e6890;
                if (Recomp.TakePendingResume(41838868u)) goto pc_0x27e6894;
                if (Recomp.TakePendingResume(41838880u)) goto pc_0x27e68a0;
                if (Recomp.TakePendingResume(41838920u)) goto pc_0x27e68c8;
                if (Recomp.TakePendingResume(41838952u)) goto pc_0x27e68e8;
                if (Recomp.TakePendingResume(41838956u)) goto pc_0x27e68ec;
            }
            pc_0x27e684c:
            Scheduler.Cycles += 78;
            Recomp.NoteBlock(ctx, 41838668u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41838668u);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte frame below SP. The epilogue reads them back
            // from the same offsets.
            var __local = ctx.R13;
            var __sp = __local - 16;
            Memory.Write32(__sp + 0, ctx.R3);
            Memory.Write32(__sp + 4, ctx.R4);
            Memory.Write32(__sp + 8, ctx.R5);
            Memory.Write32(__sp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4);
            ctx.R13 = __local - 16;
            ctx.R1 = Loads.Word(41838964u);
            ctx.R2 = Loads.Word(41838968u);
            // R0 is the structure pointer held at offset 1360 of the first word constant. R1 is
            // reloaded from that same field before the loop, so both registers address one
            // structure whose fields 208, 212, 216, 28 and 66 are used below.
            ctx.R0 = Loads.Word((uint)(ctx.R1 + 1360u));
            ctx.R3 = Loads.Halfword((uint)ctx.R2);
            ctx.R12 = 0u;
            // The new halfword goes to offset 208 and is compared with the copy at 212. If they
            // are equal, control skips the loop and goes to pc_0x27e68a0 with offset 216 left as
            // it was.
            Memory.Write32((uint)(ctx.R0 + 208u), ctx.R3);
            ctx.R2 = Loads.Word((uint)(ctx.R0 + 212u));
            ctx.R4 = ctx.R2 - ctx.R3;
            ctx.Z = ctx.R4 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 150;
                // On a change, the new value is kept at 212, and offset 208 is scaled by 64 (shift
                // left 6) as the loop's starting value; for example, 5 becomes 320.
                Memory.Write32((uint)(ctx.R0 + 212u), ctx.R3);
                ctx.R1 = Loads.Word((uint)(ctx.R1 + 1360u));
                ctx.R3 = Loads.Word(41838972u);
                ctx.R2 = Loads.Word((uint)(ctx.R1 + 208u));
                ctx.R2 = ctx.R2 << 6;
                Memory.Write32((uint)(ctx.R1 + 208u), ctx.R2);
                // Reads a 32-bit count as low, high, then low again. If the first low read is
                // above the second, the low half wrapped between reads and the high half may be
                // stale, so it is read again. The result joins the second low read with that high
                // half.
                ctx.R2 = Loads.Halfword((uint)ctx.R3);
                ctx.R5 = Loads.Halfword((uint)(ctx.R3 + 2u));
                ctx.R14 = Loads.Halfword((uint)ctx.R3);
                {
                    var __lhs = ctx.R2;
                    var __rhs = ctx.R14;
                    ctx.Z = __lhs == __rhs;
                    ctx.C = __lhs >= __rhs;
                }
                if (ctx.C && !ctx.Z) /* BHI */
                {
                    Scheduler.Cycles += 2;
                    ctx.R5 = Loads.Halfword((uint)(ctx.R3 + 2u));
                }
                ctx.R3 = Loads.Word(41838976u);
                ctx.R2 = Loads.Word(41838980u);
                ctx.R4 = Loads.Halfword((uint)ctx.R3);
                ctx.R5 = ctx.R14 | (ctx.R5 << 16);
                ctx.R14 = ctx.R2 - ctx.R4;
                ctx.R3 = Loads.Word(41838984u);
                ctx.R2 = Loads.Word((uint)(ctx.R1 + 208u));
                ctx.R4 = ctx.R5 & ctx.R3;
                // R14 becomes R14*127 plus twice the masked count, and the limit R5 is half that,
                // masked again. For example, R14 = 10 with masked count 3 gives 1270 + 6 = 1276,
                // then 638 before the final mask.
                ctx.R14 = ((ctx.R14 << 7) - ctx.R14) + (ctx.R4 << 1);
                ctx.R5 = ctx.R3 & ctx.R14 >> 1;
                {
                    // If offset 208 is already above the limit (unsigned), offset 216 is cleared
                    // from R12, which holds 0. Both BHI blocks test the same flags, so the clear
                    // and the jump past the loop happen together.
                    var __lhs = ctx.R2;
                    var __rhs = ctx.R5;
                    ctx.Z = __lhs == __rhs;
                    ctx.C = __lhs >= __rhs;
                }
                if (ctx.C && !ctx.Z) /* BHI */
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
                }
                if (ctx.C && !ctx.Z) /* BHI */
                {
                    Scheduler.Cycles += 22;
                    goto pc_0x27e68a0;
                }
                Scheduler.Cycles += 8;
                // Otherwise the pass counter R4 starts at 1 and control enters at the loop test,
                // which sends R4 = 1 into the body.
                ctx.R4 = 1u;
                Scheduler.Cycles += 22;
                goto pc_0x27e6894;
            }
            Scheduler.Cycles += 22; goto pc_0x27e68a0;
            pc_0x27e6860:
            Scheduler.Cycles += 40;
            Recomp.NoteBlock(ctx, 41838816u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41838816u);
            }
            // Each pass adds 75 then 16640 (16715 in all) to offset 208; for example, 320 becomes
            // 17035. Once the sum is above R5 (unsigned), the excess is stored at offset 216,
            // replaced by 0 if it is above the word constant in R2, and the loop ends.
            ctx.R2 = Loads.Word((uint)(ctx.R1 + 208u));
            ctx.R2 = ctx.R2 + (uint)75;
            ctx.R3 = ctx.R2 + (uint)16640;
            Memory.Write32((uint)(ctx.R1 + 208u), ctx.R3);
            {
                var __lhs = ctx.R3;
                var __rhs = ctx.R5;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
            }
            if (ctx.C && !ctx.Z) /* BHI */
            {
                Scheduler.Cycles += 40;
                ctx.R2 = Loads.Word(41838988u);
                ctx.R3 = ctx.R3 - ctx.R5;
                Memory.Write32((uint)(ctx.R1 + 216u), ctx.R3);
                {
                    var __lhs = ctx.R3;
                    var __rhs = ctx.R2;
                    ctx.Z = __lhs == __rhs;
                    ctx.C = __lhs >= __rhs;
                }
                if (ctx.C && !ctx.Z) /* BHI */
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
                }
                Scheduler.Cycles += 22; goto pc_0x27e68a0;
            }
            Scheduler.Cycles += 22;
            pc_0x27e6890:
            Scheduler.Cycles += 4;
            // R4 counts passes; the signed test R4 < 30 (N != V) repeats the body, so starting
            // from 1 at most 29 passes run. If the limit is never passed, offset 216 ends up 0.
            ctx.R4 = ctx.R4 + (uint)1;
            pc_0x27e6894:
            Scheduler.Cycles += 8;
            {
                var __lhs = ctx.R4;
                var __rhs = 30u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            if (ctx.N != ctx.V) /* BLT */
            {
                Scheduler.Cycles += 22;
                goto pc_0x27e6860;
            }
            Scheduler.Cycles += 18;
            Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
            pc_0x27e68a0:
            Scheduler.Cycles += 14;
            // The value at offset 216 chooses the arguments. Above 127 (unsigned) gives a stack
            // argument of 2 and R1 = 208. Otherwise offset 28 is set to 1, the stack argument is
            // 4, and R1 is the halfword at offset 66. R2 comes out as 263 on both paths.
            ctx.R1 = Loads.Word((uint)(ctx.R0 + 216u));
            {
                var __lhs = ctx.R1;
                var __rhs = 127u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            if (ctx.C && !ctx.Z) /* BHI */
            {
                Scheduler.Cycles += 46;
                ctx.R0 = Loads.Word(41838992u);
                ctx.R1 = 208u;
                ctx.R12 = 2u;
                ctx.R3 = Loads.Word(41838996u);
                ctx.R2 = ctx.R1 + 55u;
                // The stack argument is written to SP+0, the slot holding the saved R3, so R3 is
                // restored with this value at exit.
                Memory.Write32((uint)ctx.R13, ctx.R12);
                Scheduler.Cycles += 22; goto pc_0x27e68e8;
            }
            Scheduler.Cycles += 22;
            pc_0x27e68c8:
            Scheduler.Cycles += 66;
            ctx.R2 = 1u;
            Memory.Write32((uint)(ctx.R0 + 28u), ctx.R2);
            ctx.R1 = 4u;
            Memory.Write32((uint)ctx.R13, ctx.R1);
            // The signed halfword is sign-extended and the cast keeps its two's-complement bits,
            // so -1 becomes 0xFFFFFFFF.
            ctx.R1 = (uint)Loads.SignedHalfword((uint)(ctx.R0 + 66u));
            ctx.R0 = Loads.Word(41838992u);
            ctx.R3 = Loads.Word(41839000u);
            ctx.R2 = 264u - ctx.R2;
            pc_0x27e68e8:
            Scheduler.Cycles += 4; /* PLD */
            Scheduler.Cycles += 4; /* BL */
            // LR is set to the address just after the call. When the runtime is unwinding and
            // TryResumeAt cannot continue there, the method returns at once without popping its
            // frame.
            ctx.R14 = 41838956u;
            Recomp.PushActiveCall(41838956u);
            Funcs.FUN_037FE138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41838956u))
            {
                return;
            }
            pc_0x27e68ec:
            Scheduler.Cycles += 10;
            // Pops the four saved words back into R3, R4, R5 and LR and releases the 16 bytes.
            var __local_2 = ctx.R13;
            var __sp_2 = __local_2;
            ctx.R3 = Memory.Read32(__sp_2 + 0);
            ctx.R4 = Memory.Read32(__sp_2 + 4);
            ctx.R5 = Memory.Read32(__sp_2 + 8);
            ctx.R14 = Memory.Read32(__sp_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_2, 4);
            ctx.R13 = __local_2 + 16;
            // If the popped LR equals the entry LR, the method returns normally. Otherwise a
            // target matching a label here continues at that label. Any other address inside this
            // body throws, and anything outside goes through IndirectJump and then TailJump.
            var __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~1u) != caller) /* jump */
            {
                switch (__target & ~1u)
                {
                    case 41838816: goto pc_0x27e6860;
                    case 41838864: goto pc_0x27e6890;
                    case 41838868: goto pc_0x27e6894;
                    case 41838880: goto pc_0x27e68a0;
                    case 41838920: goto pc_0x27e68c8;
                    case 41838952: goto pc_0x27e68e8;
                }
                // The unsigned subtraction wraps for addresses below the start, so one comparison
                // checks the range from entry+2 up to 41838964, where the word constants begin.
                if ((__target & ~1u) - 41838670u < 294u) throw Recomp.JumpError("FUN_027E684C", 41838960u, __target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, link, caller);
            }
            // Bit 0 of LR becomes CPSR bit 5, the Thumb state bit, so a return to Thumb code
            // continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xff);
        }

        /// <summary>Recompiled function at 0x27E68E0.</summary>
        public static void static_2_027E68E0(RecompContext ctx)
        {
            // Enters at the loop head. R1 must address the structure, R4 must hold the pass count,
            // R5 the limit and R12 zero, and the 16-byte saved-register frame must already be on
            // the stack, because the epilogue pops it.
            Recomp.NoteEntry(41838816u);
            var caller = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41838864u)) goto pc_0x27e6890;
                if (Recomp.TakePendingResume(41838880u)) goto pc_0x27e68a0;
                if (Recomp.TakePendingResume(41838920u)) goto pc_0x27e68c8;
                if (Recomp.TakePendingResume(41838952u)) goto pc_0x27e68e8;
                if (Recomp.TakePendingResume(41838956u)) goto pc_0x27e68ec;
            }
            pc_0x27e6860:
            Scheduler.Cycles += 40;
            Recomp.NoteBlock(ctx, 41838816u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41838816u);
            }
            ctx.R2 = Loads.Word((uint)(ctx.R1 + 208u));
            ctx.R2 = ctx.R2 + (uint)75;
            ctx.R3 = ctx.R2 + (uint)16640;
            Memory.Write32((uint)(ctx.R1 + 208u), ctx.R3);
            {
                var __lhs = ctx.R3;
                var __rhs = ctx.R5;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
            }
            if (ctx.C && !ctx.Z) /* BHI */
            {
                Scheduler.Cycles += 40;
                ctx.R2 = Loads.Word(41838988u);
                ctx.R3 = ctx.R3 - ctx.R5;
                Memory.Write32((uint)(ctx.R1 + 216u), ctx.R3);
                {
                    var __lhs = ctx.R3;
                    var __rhs = ctx.R2;
                    ctx.Z = __lhs == __rhs;
                    ctx.C = __lhs >= __rhs;
                }
                if (ctx.C && !ctx.Z) /* BHI */
                {
                    Scheduler.Cycles += 14;
                    Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
                }
                Scheduler.Cycles += 22; goto pc_0x27e68a0;
            }
            Scheduler.Cycles += 22;
            pc_0x27e6890:
            Scheduler.Cycles += 12;
            ctx.R4 = ctx.R4 + (uint)1;
            {
                var __lhs = ctx.R4;
                var __rhs = 30u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            if (ctx.N != ctx.V) /* BLT */
            {
                Scheduler.Cycles += 22;
                goto pc_0x27e6860;
            }
            // Count used up without passing the limit: offset 216 is cleared before the shared
            // check.
            Scheduler.Cycles += 18;
            Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
            pc_0x27e68a0:
            Scheduler.Cycles += 14;
            ctx.R1 = Loads.Word((uint)(ctx.R0 + 216u));
            {
                var __lhs = ctx.R1;
                var __rhs = 127u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            if (ctx.C && !ctx.Z) /* BHI */
            {
                Scheduler.Cycles += 46;
                ctx.R0 = Loads.Word(41838992u);
                ctx.R1 = 208u;
                ctx.R12 = 2u;
                ctx.R3 = Loads.Word(41838996u);
                ctx.R2 = ctx.R1 + 55u;
                Memory.Write32((uint)ctx.R13, ctx.R12);
                Scheduler.Cycles += 22; goto pc_0x27e68e8;
            }
            Scheduler.Cycles += 22;
            pc_0x27e68c8:
            Scheduler.Cycles += 66;
            ctx.R2 = 1u;
            Memory.Write32((uint)(ctx.R0 + 28u), ctx.R2);
            ctx.R1 = 4u;
            Memory.Write32((uint)ctx.R13, ctx.R1);
            ctx.R1 = (uint)Loads.SignedHalfword((uint)(ctx.R0 + 66u));
            ctx.R0 = Loads.Word(41838992u);
            ctx.R3 = Loads.Word(41839000u);
            ctx.R2 = 264u - ctx.R2;
            pc_0x27e68e8:
            Scheduler.Cycles += 4; /* PLD */
            Scheduler.Cycles += 4; /* BL */
            ctx.R14 = 41838956u;
            Recomp.PushActiveCall(41838956u);
            Funcs.FUN_037FE138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41838956u))
            {
                return;
            }
            pc_0x27e68ec:
            Scheduler.Cycles += 10;
            var __local = ctx.R13;
            var __sp = __local;
            ctx.R3 = Memory.Read32(__sp + 0);
            ctx.R4 = Memory.Read32(__sp + 4);
            ctx.R5 = Memory.Read32(__sp + 8);
            ctx.R14 = Memory.Read32(__sp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4);
            ctx.R13 = __local + 16;
            var __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            // Same return handling as FUN_027E684C, but the range that throws starts two bytes
            // past this entry and covers 146 bytes, ending at the word constants.
            if ((__target & ~1u) != caller) /* jump */
            {
                switch (__target & ~1u)
                {
                    case 41838864: goto pc_0x27e6890;
                    case 41838880: goto pc_0x27e68a0;
                    case 41838920: goto pc_0x27e68c8;
                    case 41838952: goto pc_0x27e68e8;
                }
                if ((__target & ~1u) - 41838818u < 146u) throw Recomp.JumpError("static_2_027E68E0", 41838960u, __target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, link, caller);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xff);
        }

        /// <summary>Recompiled function at 0x27E6914.</summary>
        public static void FUN_027E6914(RecompContext ctx)
        {
            // Enters at the pass-count test, with R4 and the frame already set up by earlier code.
            Recomp.NoteEntry(41838868u);
            var caller = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41838920u)) goto pc_0x27e68c8;
                if (Recomp.TakePendingResume(41838952u)) goto pc_0x27e68e8;
                if (Recomp.TakePendingResume(41838956u)) goto pc_0x27e68ec;
            }
            pc_0x27e6914:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41838868u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41838868u);
            }
            {
                var __lhs = ctx.R4;
                var __rhs = 30u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // While R4 < 30, the rest of the loop runs in static_2_027E68E0, which also pops the
            // frame. TailJump then gets the LR held here and this method's entry LR.
            if (ctx.N != ctx.V) /* BLT */
            {
                Scheduler.Cycles += 22;
                var link = ctx.R14;
                Funcs.static_2_027E68E0(ctx);
                Recomp.TailJump(ctx, link, caller);
                return;
            }
            // With the count used up, offset 216 is cleared and tested at once; 32 cycles cover
            // the 18-cycle store step and the 14-cycle check block.
            Scheduler.Cycles += 32;
            Memory.Write32((uint)(ctx.R1 + 216u), ctx.R12);
            ctx.R1 = Loads.Word((uint)(ctx.R0 + 216u));
            {
                var __lhs = ctx.R1;
                var __rhs = 127u;
                var __result = __lhs - __rhs;
                ctx.N = (int)__result < 0;
                ctx.Z = __lhs == __rhs;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0;
            }
            // Above 127 selects stack argument 2 and R1 = 208. Otherwise the block at pc_0x27e68c8
            // writes offset 28 and passes 4. Both paths reach the call with R2 = 263.
            if (ctx.C && !ctx.Z) /* BHI */
            {
                Scheduler.Cycles += 46;
                ctx.R0 = Loads.Word(41838992u);
                ctx.R1 = 208u;
                ctx.R12 = 2u;
                ctx.R3 = Loads.Word(41838996u);
                ctx.R2 = ctx.R1 + 55u;
                Memory.Write32((uint)ctx.R13, ctx.R12);
                Scheduler.Cycles += 22; goto pc_0x27e68e8;
            }
            Scheduler.Cycles += 22;
            pc_0x27e68c8:
            Scheduler.Cycles += 66;
            ctx.R2 = 1u;
            Memory.Write32((uint)(ctx.R0 + 28u), ctx.R2);
            ctx.R1 = 4u;
            Memory.Write32((uint)ctx.R13, ctx.R1);
            ctx.R1 = (uint)Loads.SignedHalfword((uint)(ctx.R0 + 66u));
            ctx.R0 = Loads.Word(41838992u);
            ctx.R3 = Loads.Word(41839000u);
            ctx.R2 = 264u - ctx.R2;
            pc_0x27e68e8:
            Scheduler.Cycles += 4; /* PLD */
            Scheduler.Cycles += 4; /* BL */
            ctx.R14 = 41838956u;
            Recomp.PushActiveCall(41838956u);
            Funcs.FUN_037FE138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41838956u))
            {
                return;
            }
            pc_0x27e68ec:
            Scheduler.Cycles += 10;
            var __local = ctx.R13;
            var __sp = __local;
            ctx.R3 = Memory.Read32(__sp + 0);
            ctx.R4 = Memory.Read32(__sp + 4);
            ctx.R5 = Memory.Read32(__sp + 8);
            ctx.R14 = Memory.Read32(__sp + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 4);
            ctx.R13 = __local + 16;
            var __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            // Only two labels here are valid return targets. Other addresses from entry+2 for 94
            // bytes throw, and anything outside goes through IndirectJump and TailJump.
            if ((__target & ~1u) != caller) /* jump */
            {
                switch (__target & ~1u)
                {
                    case 41838920: goto pc_0x27e68c8;
                    case 41838952: goto pc_0x27e68e8;
                }
                if ((__target & ~1u) - 41838870u < 94u) throw Recomp.JumpError("FUN_027E6914", 41838960u, __target);
                var link = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, link, caller);
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | (ctx.R14 & 1u) << 5, 0xff);
        }
    }
}
