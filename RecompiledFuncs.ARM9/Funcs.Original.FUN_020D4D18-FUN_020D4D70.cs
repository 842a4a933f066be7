/*
 * Two recompiled Thumb routines share one object layout: FUN_020D4D18 fills an object passed in
 * r0, and FUN_020D4D70 advances that object one step per call. The first routine stores a constant
 * word at offset 0, the caller's r1 at +0x24, a count at +0x18 and zeroes at +0x1C and +0x20, then
 * returns the object in r0. The second reads those fields back. A nonzero +0x20 returns 1 at once;
 * a +0x1C below +0x18 calls helpers, records their result and returns 1; otherwise it writes zero
 * through the pointer held at +0x24 and returns 0. Both routines charge emulated time to
 * Scheduler.Cycles, run pending events at block starts, and can be re-entered at labels through
 * the pending-resume checks.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_020D4D18 at 0x020D4D18
            public static void FUN_020D4D18(RecompContext ctx)
            {
                // The entry address is given in decimal: 34426136 is 0x020D4D18.
                Recomp.NoteEntry(34426136u);
                // This is the entry return address with the Thumb bit cleared. Each epilogue
                // compares the popped return address with it to tell a normal return from any
                // other jump.
                uint r14 = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // Each decimal value is a label address in this function. For example,
                    // 34426146 is 0x020D4D22, the point just after the first call. A pending
                    // resume jumps straight there and skips the prologue.
                    if (Recomp.TakePendingResume(34426146u)) goto _0x020d4d22;
                    if (Recomp.TakePendingResume(34426162u)) goto _0x020d4d32;
                    if (Recomp.TakePendingResume(34426174u)) goto _0x020d4d3e;
                    if (Recomp.TakePendingResume(34426196u)) goto _0x020d4d54;
                    if (Recomp.TakePendingResume(34426206u)) goto _0x020d4d5e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D00u, 0x4, true) + CPUTiming.FetchCycles(0x020D4D20u, 0x1, true);
                Recomp.NoteBlock(ctx, 0x020d4d18u);
                // Events are serviced at the start of a block once the cycle counter reaches the
                // next scheduled event, so they run before the block's instructions.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d4d18u);
                // push {r3, r4, r5, lr}
                uint addr_0x020d4d1c = ctx.R13;
                // The push writes descending stack words: r3 at sp-0x10, r4 at sp-0xC, r5 at sp-8
                // and lr at sp-4. Each pop at the end reads them back in the same order.
                uint addr_0x020d4d1c_1 = addr_0x020d4d1c - 0x10u;
                Memory.Write32(addr_0x020d4d1c_1, ctx.R3);
                { Memory.Write32(addr_0x020d4d1c_1 + 0x4u, ctx.R4); Memory.Write32(addr_0x020d4d1c_1 + 0x8u, ctx.R5); Memory.Write32(addr_0x020d4d1c_1 + 0xcu, ctx.R14); }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020d4d1c_1, 0x4, true);
                // sp is lowered only after all four stores, which are addressed from the old sp
                // value.
                ctx.R13 = addr_0x020d4d1c - 0x10u;
                // r5 keeps the object pointer across the calls below, which overwrite r0.
                ctx.R5 = ctx.R0;
                // adds r4, r1, #0 copies the second argument into r4 and sets flags. Adding zero
                // leaves C and V false, and no flag is read before the call.
                uint v_0x020d4d20 = ctx.R1; uint v__0x020d4d2005u = 0x0u;
                uint v_0x020d4d24 = v_0x020d4d20 + v__0x020d4d2005u;
                ctx.N = (int)v_0x020d4d24 < 0;
                ctx.Z = v_0x020d4d24 == 0u;
                ctx.C = v_0x020d4d24 < v_0x020d4d20;
                ctx.V = (int)((v_0x020d4d20 ^ v_0x020d4d24) & (v__0x020d4d2005u ^ v_0x020d4d24)) < 0;
                ctx.R4 = v_0x020d4d24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094u, true);
                // bl #0x2025094
                ctx.R14 = 0x020d4d23u;
                // The callee is bracketed by PushActiveCall and PopActiveCall. If it unwinds and
                // this frame cannot resume at the return label, the function exits without running
                // the rest.
                Recomp.PushActiveCall(0x020d4d22u);
                Funcs.FUN_02025094(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4d22u)) return;
            _0x020d4d22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D20u, 0x8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D64u);
                // The constant word 0x02113188 is stored at offset 0 of the object.
                ctx.R0 = 0x02113188u;
                // mov r3, #0
                ctx.R3 = 0x0u;
                ctx.R1 = ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D68u);
                // r2 points at a table of four signed bytes and r3 indexes it. r1 is aimed at
                // field +0x18, which is zeroed first so that the loop counts from 0.
                ctx.R2 = 0x0219F7F4u;
                Memory.Write32(ctx.R5, ctx.R0);
                Memory.Write32(ctx.R5 + 0x24u, ctx.R4);
                Memory.Write32(ctx.R5 + 0x18u, ctx.R3);
                ctx.R1 = ctx.R1 + 0x18u;
            _0x020d4d32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D20u, 0x3, true);
                Recomp.NoteBlock(ctx, 0x020d4d32u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d4d32u);
                // ldrsb r0, [r2, r3]
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
                uint v_0x020d4d40 = ctx.R0; uint v__0x020d4d4005u = 0x0u;
                uint v_0x020d4d44 = v_0x020d4d40 - v__0x020d4d4005u;
                ctx.N = (int)v_0x020d4d44 < 0;
                ctx.V = (int)((v_0x020d4d40 ^ v__0x020d4d4005u) & (v_0x020d4d40 ^ v_0x020d4d44)) < 0;
                // N != V means signed less-than. Comparing with 0 cannot overflow, so this
                // branches exactly when the byte is negative. Example: table bytes 3, -1, 0, -5
                // leave +0x18 at 2.
                if (ctx.N != ctx.V)
                { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4d3eu, true); goto _0x020d4d3e; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D20u, 0x3, true);
                // ldr r0, [r1]
                ctx.R0 = Loads.Word(ctx.R1);
                // add r0, r0, #1
                ctx.R0 = ctx.R0 + 0x1u;
                // The counter is read, incremented and written back to memory on each pass, so
                // +0x18 holds the running count at every point in the loop.
                Memory.Write32(ctx.R1, ctx.R0);
            _0x020d4d3e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D20u, 0x1, true) + CPUTiming.FetchCycles(0x020D4D40u, 0x2, true);
                // add r3, r3, #1
                ctx.R3 = ctx.R3 + 0x1u;
                uint v_0x020d4d56 = ctx.R3; uint v__0x020d4d5605u = 0x4u;
                uint v_0x020d4d5a = v_0x020d4d56 - v__0x020d4d5605u;
                ctx.N = (int)v_0x020d4d5a < 0;
                ctx.C = v_0x020d4d56 >= v__0x020d4d5605u;
                ctx.V = (int)((v_0x020d4d56 ^ v__0x020d4d5605u) & (v_0x020d4d56 ^ v_0x020d4d5a)) < 0;
                // The loop continues while r3 < 4 (signed), covering indices 0 to 3. After the
                // fourth pass r3 is 4 and execution falls through.
                if (ctx.N != ctx.V)
                { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4d32u, true); goto _0x020d4d32; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D40u, 0x8, true);
                // mov r0, #0
                ctx.R0 = 0x0u;
                // Fields +0x1C and +0x20 start at zero. FUN_020D4D70 compares +0x1C with +0x18 and
                // tests +0x20 for nonzero.
                Memory.Write32(ctx.R5 + 0x1cu, ctx.R0);
                Memory.Write32(ctx.R5 + 0x20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4D6Cu);
                // The word at 0x0227AD78+0x4C is passed to FUN_020D4314 with r1 = 0. FUN_020D4D70
                // passes the same word with r1 = 1.
                ctx.R0 = 0x0227AD78u;
                uint v__0x020d4d64u = 0x0u;
                ctx.N = (int)v__0x020d4d64u < 0;
                ctx.Z = v__0x020d4d64u == 0u;
                // mov r1, #0
                ctx.R1 = v__0x020d4d64u;
                // ldr r0, [r0, #0x4c]
                ctx.R0 = Loads.Word(ctx.R0 + 0x4cu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4314u, true);
                // bl #0x20d4314
                ctx.R14 = 0x020d4d55u;
                Recomp.PushActiveCall(0x020d4d54u);
                Funcs.FUN_020D4314(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4d54u)) return;
            _0x020d4d54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D40u, 0x5, true);
                // add r0, r5, #0
                uint v_0x020d4d88 = ctx.R5; uint v__0x020d4d8805u = 0x0u;
                uint v_0x020d4d8c = v_0x020d4d88 + v__0x020d4d8805u;
                ctx.C = v_0x020d4d8c < v_0x020d4d88;
                ctx.V = (int)((v_0x020d4d88 ^ v_0x020d4d8c) & (v__0x020d4d8805u ^ v_0x020d4d8c)) < 0;
                // FUN_020247D8 receives the object in r0, 1 in r1 and 0 in r2.
                ctx.R0 = v_0x020d4d8c;
                // mov r1, #1
                ctx.R1 = 0x1u;
                // mov r2, #0
                uint v__0x020d4d8eu = 0x0u;
                ctx.N = (int)v__0x020d4d8eu < 0;
                ctx.Z = v__0x020d4d8eu == 0u;
                ctx.R2 = v__0x020d4d8eu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8u, true);
                // bl #0x20247d8
                ctx.R14 = 0x020d4d5fu;
                Recomp.PushActiveCall(0x020d4d5eu);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4d5eu)) return;
            _0x020d4d5e:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020D4D40u, 0x1, true)) + CPUTiming.FetchCycles(0x020D4D60u, 0x1, true);
                uint v_0x020d4d92 = ctx.R5; uint v__0x020d4d9205u = 0x0u;
                uint v_0x020d4d96 = v_0x020d4d92 + v__0x020d4d9205u;
                ctx.N = (int)v_0x020d4d96 < 0;
                ctx.Z = v_0x020d4d96 == 0u;
                ctx.C = v_0x020d4d96 < v_0x020d4d92;
                ctx.V = (int)((v_0x020d4d92 ^ v_0x020d4d96) & (v__0x020d4d9205u ^ v_0x020d4d96)) < 0;
                // The object pointer is returned in r0.
                ctx.R0 = v_0x020d4d96;
                // pop {r3, r4, r5, pc}
                uint ptr_0x020d4d98 = ctx.R13;
                uint ptr_0x020d4d98_1 = ptr_0x020d4d98;
                ctx.R3 = Memory.Read32(ptr_0x020d4d98_1);
                ctx.R4 = Memory.Read32(ptr_0x020d4d98_1 + 0x4u);
                ctx.R5 = Memory.Read32(ptr_0x020d4d98_1 + 0x8u);
                // The saved lr becomes the return target and is not loaded into any register.
                uint _112_ = Memory.Read32(ptr_0x020d4d98_1 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_0x020d4d98_1, 0x4, false);
                ctx.R13 = ptr_0x020d4d98 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_112_, (_112_ & 0x1u) != 0);
                if ((_112_ & ~0x1u) != r14)
                {
                    // A return address that lands on a label inside this function is followed with
                    // a local goto.
                    switch (_112_ & ~0x1u)
                    {
                        case 0x020d4d32u:
                            goto _0x020d4d32;
                        case 0x020d4d3eu:
                            goto _0x020d4d3e;
                    }
                    // Unsigned wraparound lets one comparison cover 0x020d4d1a up to 0x020d4d6f,
                    // and any address in that span without a label raises JumpError. For example,
                    // 0x020d4d40 - 0x020d4d1a = 0x26 < 0x56 and throws, while 0x020d4d00 wraps to
                    // a huge value and passes.
                    if (((_112_ & ~0x1u) - 0x020d4d1au) < 0x56u) throw Recomp.JumpError("FUN_020D4D18", 0x020d4d60u, _112_);
                    // Any other target leaves through IndirectJump. lr is captured beforehand so
                    // that TailJump gets both that value and the entry return address.
                    uint r14__112_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _112_);
                    Recomp.TailJump(ctx, r14__112_, r14);
                }
                // CPSR bit 5 (Thumb) is copied from bit 0 of the return address, so execution
                // continues in the instruction set that address names.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (_112_ & 1u) << 5, 0xFF);
            }
            // FUN_020D4D70 at 0x020d4d70
            public static void FUN_020D4D70(RecompContext ctx)
            {
                // The entry address is given in decimal: 34426224 is 0x020D4D70.
                Recomp.NoteEntry(34426224u);
                uint r14 = ctx.R14 & 0xFFFFFFFEu;
                if (Recomp.HasPendingResume)
                {
                    // There are eight resume points. Five are the return labels after the calls,
                    // and three (0x020d4dae, 0x020d4db2, 0x020d4dce) are branch targets in the
                    // body.
                    if (Recomp.TakePendingResume(34426250u)) goto _0x020d4d8a;
                    if (Recomp.TakePendingResume(34426256u)) goto _0x020d4d90;
                    if (Recomp.TakePendingResume(34426284u)) goto _0x020d4dac;
                    if (Recomp.TakePendingResume(34426286u)) goto _0x020d4dae;
                    if (Recomp.TakePendingResume(34426290u)) goto _0x020d4db2;
                    if (Recomp.TakePendingResume(34426300u)) goto _0x020d4dbc;
                    if (Recomp.TakePendingResume(34426310u)) goto _0x020d4dc6;
                    if (Recomp.TakePendingResume(34426318u)) goto _0x020d4dce;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D60u, 0x5, true);
                Recomp.NoteBlock(ctx, 0x020d4d70u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d4d70u);
                // push {r3, r4, r5, lr}
                uint addr_0x020d4d70 = ctx.R13;
                uint addr_0x020d4d70_1 = addr_0x020d4d70 - 0x10u;
                Memory.Write32(addr_0x020d4d70_1, ctx.R3);
                { Memory.Write32(addr_0x020d4d70_1 + 0x4u, ctx.R4); Memory.Write32(addr_0x020d4d70_1 + 0x8u, ctx.R5); Memory.Write32(addr_0x020d4d70_1 + 0xcu, ctx.R14); }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020d4d70_1, 0x4, true);
                ctx.R13 = addr_0x020d4d70 - 0x10u;
                // r4 holds the object for the whole function, in the layout FUN_020D4D18 sets up.
                ctx.R4 = ctx.R0;
                // ldr r0, [r4, #0x20]
                ctx.R0 = Loads.Word(ctx.R4 + 0x20u);
                uint v__0x020d4d92 = ctx.R0; uint v_0x020d4d9405u = 0x0u;
                uint v_0x020d4d98 = v__0x020d4d92 - v_0x020d4d9405u;
                ctx.Z = v_0x020d4d98 == 0u;
                ctx.C = v__0x020d4d92 >= v_0x020d4d9405u;
                ctx.V = (int)((v__0x020d4d92 ^ v_0x020d4d9405u) & (v__0x020d4d92 ^ v_0x020d4d98)) < 0;
                // This is cmp r0, #0 followed by bne. A nonzero +0x20 skips all work and goes to
                // the path that returns 1.
                if (!ctx.Z)
                { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4dceu, true); goto _0x020d4dce; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D60u, 0x3, true) + CPUTiming.FetchCycles(0x020D4D80u, 0x1, true);
                // ldr r1, [r4, #0x1c]
                ctx.R1 = Loads.Word(ctx.R4 + 0x1cu);
                // ldr r0, [r4, #0x18]
                ctx.R0 = Loads.Word(ctx.R4 + 0x18u);
                uint v_0x020d4d9c = ctx.R1; uint v__0x020d4d9c05u = ctx.R0;
                uint v_0x020d4da0 = v_0x020d4d9c - v__0x020d4d9c05u;
                ctx.N = (int)v_0x020d4da0 < 0;
                ctx.C = v_0x020d4d9c >= v__0x020d4d9c05u;
                ctx.V = (int)((v_0x020d4d9c ^ v__0x020d4d9c05u) & (v_0x020d4d9c ^ v_0x020d4da0)) < 0;
                // N == V means signed greater-or-equal, so the finishing path runs once +0x1C has
                // reached +0x18. Example: with +0x18 = 2, a +0x1C of 2 branches and a +0x1C of 1
                // continues.
                if (ctx.N == ctx.V)
                { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4db2u, true); goto _0x020d4db2; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D80u, 0x4, true);
                // mov r0, #0x37
                ctx.R0 = 0x37u;
                // mvn r0, r0
                uint v_0x020d4db0 = ~ctx.R0;
                ctx.N = (int)v_0x020d4db0 < 0;
                ctx.Z = v_0x020d4db0 == 0u;
                // The mvn of 0x37 gives 0xFFFFFFC8, which is -56 as a signed value. It is passed
                // in r0 to FUN_02026998.
                ctx.R0 = v_0x020d4db0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                // bl #0x2026998
                ctx.R14 = 0x020d4d8bu;
                Recomp.PushActiveCall(0x020d4d8au);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4d8au)) return;
            _0x020d4d8a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D80u, 0x3, true);
                uint v_0x020d4db4 = ctx.R0; uint v__0x020d4db405u = 0x0u;
                uint v_0x020d4db8 = v_0x020d4db4 + v__0x020d4db405u;
                ctx.N = (int)v_0x020d4db8 < 0;
                ctx.Z = v_0x020d4db8 == 0u;
                ctx.C = v_0x020d4db8 < v_0x020d4db4;
                ctx.V = (int)((v_0x020d4db4 ^ v_0x020d4db8) & (v__0x020d4db405u ^ v_0x020d4db8)) < 0;
                // r5 keeps FUN_02026998's result. r0 still holds that result as the argument to
                // FUN_02026E04.
                ctx.R5 = v_0x020d4db8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
                // bl #0x2026e04
                ctx.R14 = 0x020d4d91u;
                Recomp.PushActiveCall(0x020d4d90u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4d90u)) return;
            _0x020d4d90:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D80u, 0x6, true);
                // mov r1, #0x38
                ctx.R1 = 0x38u;
                // The pointer returned by FUN_02026E04 gets 0x38 at offset 0 and 1 at offset 4.
                Memory.Write32(ctx.R0, ctx.R1);
                // mov r1, #1
                ctx.R1 = 0x1u;
                Memory.Write32(ctx.R0 + 0x4u, ctx.R1);
                uint v_0x020d4dbc = ctx.R5; uint v__0x020d4dbc05u = 0x0u;
                uint v_0x020d4dc0 = v_0x020d4dbc - v__0x020d4dbc05u;
                ctx.Z = v_0x020d4dc0 == 0u;
                ctx.C = v_0x020d4dbc >= v__0x020d4dbc05u;
                ctx.V = (int)((v_0x020d4dbc ^ v__0x020d4dbc05u) & (v_0x020d4dbc ^ v_0x020d4dc0)) < 0;
                // A zero result from FUN_02026998 skips both the increment and the FUN_020D492C
                // call. In that case +0x20 is stored as 0 and +0x1C does not advance.
                if (ctx.Z)
                { Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4daeu, true); goto _0x020d4dae; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4D80u, 0x2, true) + CPUTiming.FetchCycles(0x020D4DA0u, 0x6, true);
                // ldr r2, [r4, #0x1c]
                ctx.R2 = Loads.Word(ctx.R4 + 0x1cu);
                // mov r1, r4
                ctx.R1 = ctx.R4;
                // add r0, r2, #1
                ctx.R0 = ctx.R2 + 0x1u;
                // +0x1C advances only on this nonzero path, so each such step brings it one closer
                // to +0x18.
                Memory.Write32(ctx.R4 + 0x1cu, ctx.R0);
                // mov r0, r5
                ctx.R0 = ctx.R5;
                // add r1, r1, #0x20
                uint v_0x020d4dc8 = ctx.R1; uint v__0x020d4dc805u = 0x20u;
                uint v_0x020d4dcc = v_0x020d4dc8 + v__0x020d4dc805u;
                ctx.N = (int)v_0x020d4dcc < 0;
                ctx.Z = v_0x020d4dcc == 0u;
                ctx.C = v_0x020d4dcc < v_0x020d4dc8;
                ctx.V = (int)((v_0x020d4dc8 ^ v_0x020d4dcc) & (v__0x020d4dc805u ^ v_0x020d4dcc)) < 0;
                // FUN_020D492C receives the first call's result in r0 and the address of field
                // +0x20 in r1.
                ctx.R1 = v_0x020d4dcc;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D492Cu, true);
                // bl #0x20d492c
                ctx.R14 = 0x020d4dadu;
                Recomp.PushActiveCall(0x020d4dacu);
                Funcs.FUN_020D492C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4dacu)) return;
            _0x020d4dac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4DA0u, 0x1, true);
                uint v_0x020d4dda = ctx.R0; uint v__0x020d4ddc05u = 0x0u;
                uint v_0x020d4de0 = v_0x020d4dda + v__0x020d4ddc05u;
                ctx.C = v_0x020d4de0 < v_0x020d4dda;
                ctx.V = (int)((v_0x020d4dda ^ v_0x020d4de0) & (v__0x020d4ddc05u ^ v_0x020d4de0)) < 0;
                // The result of FUN_020D492C replaces r5 and becomes the new value of +0x20.
                ctx.R5 = v_0x020d4de0;
            _0x020d4dae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4DA0u, 0x2, true);
                // str r5, [r4, #0x20]
                Memory.Write32(ctx.R4 + 0x20u, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4dceu, true);
                goto _0x020d4dce;
            _0x020d4db2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4DA0u, 0x5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D4DD4u);
                // On the finishing path, r5 holds the fixed address 0x0227AD78. Its word at +0x4C
                // goes to FUN_020D4314 with r1 = 1.
                ctx.R5 = 0x0227AD78u;
                uint v__0x020d4df6 = 0x1u;
                ctx.N = (int)v__0x020d4df6 < 0;
                ctx.Z = v__0x020d4df6 == 0u;
                // mov r1, #1
                ctx.R1 = v__0x020d4df6;
                // ldr r0, [r5, #0x4c]
                ctx.R0 = Loads.Word(ctx.R5 + 0x4cu);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D4314u, true);
                // bl #0x20d4314
                ctx.R14 = 0x020d4dbdu;
                Recomp.PushActiveCall(0x020d4dbcu);
                Funcs.FUN_020D4314(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4dbcu)) return;
            _0x020d4dbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D4DA0u, 0x2, true) + CPUTiming.FetchCycles(0x020D4DC0u, 0x3, true);
                // ldr r0, [r5, #0x14]
                ctx.R0 = Loads.Word(ctx.R5 + 0x14u);
                // mov r1, #0
                ctx.R1 = 0x0u;
                uint v__0x020d4dfe = 0x0u;
                ctx.N = (int)v__0x020d4dfe < 0;
                ctx.Z = v__0x020d4dfe == 0u;
                // r5 is set to 0 here, and the register is read after the call as the value
                // written through +0x24.
                ctx.R5 = v__0x020d4dfe;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020339F4u, true);
                // bl #0x20339f4
                ctx.R14 = 0x020d4dc7u;
                Recomp.PushActiveCall(0x020d4dc6u);
                Funcs.FUN_020339F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4dc6u)) return;
            _0x020d4dc6:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020D4DC0u, 0x4, true));
                // ldr r0, [r4, #0x24]
                ctx.R0 = Loads.Word(ctx.R4 + 0x24u);
                // r5 is written to the word whose address FUN_020D4D18 stored at +0x24 from its r1
                // argument.
                Memory.Write32(ctx.R0, ctx.R5);
                uint v__0x020d4e08 = 0x0u;
                ctx.N = (int)v__0x020d4e08 < 0;
                ctx.Z = v__0x020d4e08 == 0u;
                // This path is the only one that returns 0. Every other path ends at 0x020d4dce
                // and returns 1.
                ctx.R0 = v__0x020d4e08;
                // pop {r3, r4, r5, pc}
                uint ptr_0x020d4e14 = ctx.R13;
                uint ptr_0x020d4e14_1 = ptr_0x020d4e14;
                ctx.R3 = Memory.Read32(ptr_0x020d4e14_1);
                ctx.R4 = Memory.Read32(ptr_0x020d4e14_1 + 0x4u);
                ctx.R5 = Memory.Read32(ptr_0x020d4e14_1 + 0x8u);
                uint _176_ = Memory.Read32(ptr_0x020d4e14_1 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_0x020d4e14_1, 0x4, false);
                ctx.R13 = ptr_0x020d4e14 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_176_, (_176_ & 0x1u) != 0);
                if ((_176_ & ~0x1u) != r14)
                {
                    switch (_176_ & ~0x1u)
                    {
                        case 0x020d4daeu:
                            goto _0x020d4dae;
                        case 0x020d4db2u:
                            goto _0x020d4db2;
                        case 0x020d4dceu:
                            goto _0x020d4dce;
                    }
                    // This is the same wraparound check as in FUN_020D4D18, covering 0x020d4d72 to
                    // 0x020d4dd7.
                    if (((_176_ & ~0x1u) - 0x020d4d72u) < 0x66u) throw Recomp.JumpError("FUN_020D4D70", 0x020d4dccu, _176_);
                    uint r14__176_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _176_);
                    Recomp.TailJump(ctx, r14__176_, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (_176_ & 1u) << 5, 0xFF);
                // Without this return, execution would fall into the code at 0x020d4dce and pop
                // the stack a second time.
                return;
            _0x020d4dce:
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020D4DC0u, 0x2, true));
                // mov r0, #1
                uint v__0x020d4e1a = 0x1u;
                ctx.N = (int)v__0x020d4e1a < 0;
                ctx.Z = v__0x020d4e1a == 0u;
                // The value 1 is returned both when +0x20 was already nonzero and after a single
                // step.
                ctx.R0 = v__0x020d4e1a;
                // pop {r3, r4, r5, pc}
                uint ptr_0x020d4e28 = ctx.R13;
                uint ptr_0x020d4e28_1 = ptr_0x020d4e28;
                ctx.R3 = Memory.Read32(ptr_0x020d4e28_1);
                ctx.R4 = Memory.Read32(ptr_0x020d4e28_1 + 0x4u);
                ctx.R5 = Memory.Read32(ptr_0x020d4e28_1 + 0x8u);
                uint _176_i1_ = Memory.Read32(ptr_0x020d4e28_1 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_0x020d4e28_1, 0x4, false);
                ctx.R13 = ptr_0x020d4e28 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_176_i1_, (_176_i1_ & 0x1u) != 0);
                if ((_176_i1_ & ~0x1u) != r14)
                {
                    switch (_176_i1_ & ~0x1u)
                    {
                        case 0x020d4daeu:
                            goto _0x020d4dae;
                        case 0x020d4db2u:
                            goto _0x020d4db2;
                        case 0x020d4dceu:
                            goto _0x020d4dce;
                    }
                    // The range check and jump handling repeat those of the earlier epilogue, with
                    // a distinct source address for the error.
                    if (((_176_i1_ & ~0x1u) - 0x020d4d72u) < 0x66u) throw Recomp.JumpError("FUN_020D4D70", 0x020d4dd0u, _176_i1_);
                    uint r14__176_i1_ = ctx.R14;
                    Recomp.IndirectJump(ctx, _176_i1_);
                    Recomp.TailJump(ctx, r14__176_i1_, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (_176_i1_ & 1u) << 5, 0xFF);
            }
        }
    }
}
