/*
 * Runs one guest ARM9 routine as straight-line C#, keeping guest registers and flags in ctx and
 * adding each step's cost to Cycles. It saves R3–R7 and R14 and reserves a 32-byte frame. It then
 * rewrites the low two bits of four halfwords at a fixed address and makes a chain of calls that
 * stores four result words at R4+68, +72, +76 and +80, passing them on to later calls, before
 * rewriting three words near that fixed address. Each call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwind check, and has a label that the
 * pending-resume dispatch at entry can jump to directly. The epilogue restores the saved registers
 * and either returns or hands a changed return address to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// All inputs and outputs pass through ctx and guest memory; on entry R13 must point at a
        /// stack with room for the 56 bytes (24 saved plus 32 local) that the method reserves.
        /// </summary>
        public static void FUN_020595B4(RecompContext ctx) {
            NoteEntry(33920436u);
            // Entry return address with bit 0 cleared; the epilogue compares the popped return
            // address against it to choose between a plain return and an indirect jump.
            uint __RA0 = ctx.R14 & ~1u;
            // Each address tested here is a call site below, the same value passed to
            // PushActiveCall there, so a pending resume lands on the label just after that call,
            // skipping the prologue and all earlier work and using the registers and frame already
            // in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33920444u)) { goto L0; }
                if (Recomp.TakePendingResume(33920452u)) { goto L1; }
                if (Recomp.TakePendingResume(33920510u)) { goto L2; }
                if (Recomp.TakePendingResume(33920526u)) { goto L3; }
                if (Recomp.TakePendingResume(33920534u)) { goto L4; }
                if (Recomp.TakePendingResume(33920548u)) { goto L5; }
                if (Recomp.TakePendingResume(33920560u)) { goto L6; }
                if (Recomp.TakePendingResume(33920566u)) { goto L7; }
                if (Recomp.TakePendingResume(33920580u)) { goto L8; }
                if (Recomp.TakePendingResume(33920596u)) { goto L9; }
                if (Recomp.TakePendingResume(33920612u)) { goto L10; }
                if (Recomp.TakePendingResume(33920618u)) { goto L11; }
                if (Recomp.TakePendingResume(33920632u)) { goto L12; }
                if (Recomp.TakePendingResume(33920646u)) { goto L13; }
                if (Recomp.TakePendingResume(33920682u)) { goto L14; }
                if (Recomp.TakePendingResume(33920694u)) { goto L15; }
                if (Recomp.TakePendingResume(33920700u)) { goto L16; }
                if (Recomp.TakePendingResume(33920716u)) { goto L17; }
                if (Recomp.TakePendingResume(33920728u)) { goto L18; }
                if (Recomp.TakePendingResume(33920750u)) { goto L19; }
                if (Recomp.TakePendingResume(33920772u)) { goto L20; }
                if (Recomp.TakePendingResume(33920792u)) { goto L21; }
                if (Recomp.TakePendingResume(33920812u)) { goto L22; }
                if (Recomp.TakePendingResume(33920832u)) { goto L23; }
                if (Recomp.TakePendingResume(33920852u)) { goto L24; }
            }
            // Charges the fetch cost of the prologue instructions; every later block adds its own
            // fetch cost the same way.
            Cycles += CPUTiming.FetchCycles(33920416u, 4, true);
            NoteBlock(ctx, 33920436u);
            // Scheduler events are handled only here at entry; no later block checks NextEvent.
            if (Cycles >= NextEvent) { HandleEvents(ctx, 33920436u); }
            // Push of R3–R7 and R14 into six words below the old R13, lowest register at the
            // lowest address; __sp is a local copy, so ctx.R13 is only moved afterwards.
            uint __sp = ctx.R13;
            __sp -= 24;
            Write32(__sp, ctx.R3);
            Write32((__sp+4), ctx.R4);
            Write32((__sp+8), ctx.R5);
            Write32((__sp+12), ctx.R6);
            Write32((__sp+16), ctx.R7);
            Write32((__sp+20), ctx.R14);
            // Six consecutive stores cost less than six separate ones, so the sequential saving is
            // taken back off Cycles.
            Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
            // The first subtraction matches the 24-byte push; the second opens a 32-byte local
            // frame whose words at offsets 0, 12, 16, 20, 24 and 28 are used below.
            ctx.R13 = (ctx.R13 - 24);
            ctx.R13 = (ctx.R13 - 32);
            // Call sequence repeated at every site: charge the jump, put the return address plus 1
            // in R14, register the call site, call, then unregister it.
            Cycles += CPUTiming.JumpCycles(33918012u, true);
            // 33920445 is 33920444 + 1; the set bit 0 is the same bit this function's own epilogue
            // moves into CPSR bit 5.
            ctx.R14 = 33920445u;
            Recomp.PushActiveCall(33920444u);
            FUN_02058C3C(ctx); // call to FUN_02058C3C
            Recomp.PopActiveCall();
            // While a callee is unwinding, this frame returns at once unless TryResumeAt accepts
            // this call site, in which case control falls through to the label as after a normal
            // return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920444u)) { return; }
            L0:
            Cycles += CPUTiming.FetchCycles(33920416u, 2, true) + CPUTiming.FetchCycles(33920448u, 2, true);
            // R0 = 0 is the argument for FUN_0200183C; R5 is zeroed too and then stored without
            // reloading as a zero stack word before many later calls, so the code counts on the
            // callees leaving R5 unchanged.
            ctx.R0 = 0;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R5 = __v; }
            Cycles += CPUTiming.JumpCycles(33560636u, true);
            ctx.R14 = 33920453u;
            Recomp.PushActiveCall(33920452u);
            FUN_0200183C(ctx); // call to FUN_0200183C
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920452u)) { return; }
            L1:
            Cycles += CPUTiming.FetchCycles(33920448u, 14, true) + CPUTiming.FetchCycles(33920480u, 15, true);
            // Literal-pool read: the cost is charged for the pool word's address and the constant
            // it holds is loaded directly.
            Cycles += CPUTiming.ReadWordCycles(33920884u);
            // R6 keeps this fixed base up to the final block, which writes at R6-8, R6+8 and
            // R6+16, so the code also counts on the callees preserving R6.
            ctx.R6 = 67112968u;
            ctx.R1 = 3u;
            ctx.R2 = Halfword(ctx.R6);
            ctx.R0 = 3u;
            ctx.R7 = 1u;
            // Each halfword at R6, R6+2, R6+4 and R6+6 is read, its low two bits cleared with R1 =
            // 3, and a new value ORed in: 3, 2, 1 and 0 in turn, so 0x1234 at R6+2 becomes 0x1236.
            ctx.R2 = (ctx.R2 & ~ctx.R1);
            ctx.R0 = (ctx.R0 | ctx.R2);
            Memory.Write16(ctx.R6, (ushort)(ctx.R0));
            ctx.R2 = Halfword((ctx.R6+2));
            ctx.R0 = 2u;
            // R3 = 1 << 17 = 131072 and, a few lines on, R2 = 98 << 20 = 102760448; both are
            // arguments to FUN_0205915C.
            ctx.R3 = (ctx.R7 << 17);
            ctx.R2 = (ctx.R2 & ~ctx.R1);
            ctx.R0 = (ctx.R0 | ctx.R2);
            Memory.Write16((ctx.R6+2), (ushort)(ctx.R0));
            ctx.R0 = Halfword((ctx.R6+4));
            ctx.R2 = 98u;
            ctx.R2 = (ctx.R2 << 20);
            ctx.R0 = (ctx.R0 & ~ctx.R1);
            ctx.R0 = (ctx.R0 | ctx.R7);
            Memory.Write16((ctx.R6+4), (ushort)(ctx.R0));
            ctx.R0 = Halfword((ctx.R6+6));
            ctx.R0 = (ctx.R0 & ~ctx.R1);
            Memory.Write16((ctx.R6+6), (ushort)(ctx.R0));
            {
                // Shift that sets C as ARM LSL by register does: C takes the last bit shifted out,
                // here bit 19 of R7 = 1, so C = 0 and R0 = 8192; a shift of 0 leaves C unchanged.
                uint __Rm = ctx.R7;
                uint __Rs = 13u;
                uint __result = (__Rm << (int)__Rs);
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & 1u) != 0u),
                    _ => ((__Rm >> (32 - (int)__Rs)) & 1u) != 0u
                };
                ctx.R0 = __result;
            }
            // 8192 goes into the bottom word of the frame, where the ARM calling convention puts a
            // fifth argument, before FUN_0205915C runs with R0 = 35216388, R1 = 1 and R2, R3 as
            // set above.
            Memory.Write32(ctx.R13, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            { uint __v = (uint)1; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R1 = __v; }
            Cycles += CPUTiming.JumpCycles(33919324u, true);
            ctx.R14 = 33920511u;
            Recomp.PushActiveCall(33920510u);
            FUN_0205915C(ctx); // call to FUN_0205915C
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920510u)) { return; }
            L2:
            Cycles += CPUTiming.FetchCycles(33920480u, 1, true) + CPUTiming.FetchCycles(33920512u, 7, true);
            // R1 = 110 << 2 = 440; it is passed to FUN_02059198 and also kept at sp+16 for the
            // arithmetic after L13.
            ctx.R1 = 110u;
            {
                uint __Rm = ctx.R1;
                uint __Rs = 2u;
                uint __result = (__Rm << (int)__Rs);
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & 1u) != 0u),
                    _ => ((__Rm >> (32 - (int)__Rs)) & 1u) != 0u
                };
                ctx.R1 = __result;
            }
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            ctx.R2 = 1u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Memory.Write32((ctx.R13+16), ctx.R1);
            Cycles += CPUTiming.JumpCycles(33919384u, true);
            ctx.R14 = 33920527u;
            Recomp.PushActiveCall(33920526u);
            FUN_02059198(ctx); // call to FUN_02059198
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920526u)) { return; }
            L3:
            Cycles += CPUTiming.FetchCycles(33920512u, 4, true);
            Cycles += CPUTiming.ReadWordCycles(33920892u);
            // R4 = 35215784 is the base of the four result words at +68, +72, +76 and +80 and is
            // not changed again, so it too must survive every call.
            ctx.R4 = 35215784u;
            // The FUN_02059198 result is stored at R4+68 and, still in R0, passed straight to
            // FUN_02057E30; the same call-store-pass pattern repeats for R4+72, +76 and +80.
            Memory.Write32((ctx.R4+68), ctx.R0);
            Cycles += CPUTiming.JumpCycles(33914416u, true);
            ctx.R14 = 33920535u;
            Recomp.PushActiveCall(33920534u);
            FUN_02057E30(ctx); // call to FUN_02057E30
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920534u)) { return; }
            L4:
            Cycles += CPUTiming.FetchCycles(33920512u, 5, true) + CPUTiming.FetchCycles(33920544u, 2, true);
            // R0 is reloaded from R4+68 because after a call R0 holds that call's result; the zero
            // in R5 fills the stack word for FUN_02057E44, here called with R1 = R2 = R3 = 0.
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Word((ctx.R4+68));
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33914436u, true);
            ctx.R14 = 33920549u;
            Recomp.PushActiveCall(33920548u);
            FUN_02057E44(ctx); // call to FUN_02057E44
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920548u)) { return; }
            L5:
            Cycles += CPUTiming.FetchCycles(33920544u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            // Second request: R1 = 44, R2 = 1, R3 = 0, result kept at R4+72 and later passed to
            // FUN_02057E44 with R1 = R2 = 1.
            ctx.R1 = 44u;
            ctx.R2 = 1u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33919384u, true);
            ctx.R14 = 33920561u;
            Recomp.PushActiveCall(33920560u);
            FUN_02059198(ctx); // call to FUN_02059198
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920560u)) { return; }
            L6:
            Cycles += CPUTiming.FetchCycles(33920544u, 3, true);
            Memory.Write32((ctx.R4+72), ctx.R0);
            Cycles += CPUTiming.JumpCycles(33914416u, true);
            ctx.R14 = 33920567u;
            Recomp.PushActiveCall(33920566u);
            FUN_02057E30(ctx); // call to FUN_02057E30
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920566u)) { return; }
            L7:
            Cycles += CPUTiming.FetchCycles(33920544u, 5, true) + CPUTiming.FetchCycles(33920576u, 2, true);
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Word((ctx.R4+72));
            ctx.R1 = 1u;
            ctx.R2 = 1u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33914436u, true);
            ctx.R14 = 33920581u;
            Recomp.PushActiveCall(33920580u);
            FUN_02057E44(ctx); // call to FUN_02057E44
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920580u)) { return; }
            L8:
            Cycles += CPUTiming.FetchCycles(33920576u, 8, true);
            // 56 is saved at sp+20 for the R3 value computed after L13 and also passed as R1.
            ctx.R1 = 56u;
            Memory.Write32((ctx.R13+20), ctx.R1);
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            ctx.R1 = 56u;
            ctx.R2 = 0u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33919384u, true);
            ctx.R14 = 33920597u;
            Recomp.PushActiveCall(33920596u);
            FUN_02059198(ctx); // call to FUN_02059198
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920596u)) { return; }
            L9:
            Cycles += CPUTiming.FetchCycles(33920576u, 6, true) + CPUTiming.FetchCycles(33920608u, 2, true);
            // R1 = 3 << 8 = 768, saved at sp+24 so the request after L14 and the FUN_02057FD8 call
            // after L17 can reuse it.
            ctx.R1 = 3u;
            {
                uint __Rm = ctx.R1;
                uint __Rs = 8u;
                uint __result = (__Rm << (int)__Rs);
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & 1u) != 0u),
                    _ => ((__Rm >> (32 - (int)__Rs)) & 1u) != 0u
                };
                ctx.R1 = __result;
            }
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            ctx.R2 = 0u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Memory.Write32((ctx.R13+24), ctx.R1);
            Cycles += CPUTiming.JumpCycles(33919384u, true);
            ctx.R14 = 33920613u;
            Recomp.PushActiveCall(33920612u);
            FUN_02059198(ctx); // call to FUN_02059198
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920612u)) { return; }
            L10:
            Cycles += CPUTiming.FetchCycles(33920608u, 3, true);
            Memory.Write32((ctx.R4+76), ctx.R0);
            Cycles += CPUTiming.JumpCycles(33914416u, true);
            ctx.R14 = 33920619u;
            Recomp.PushActiveCall(33920618u);
            FUN_02057E30(ctx); // call to FUN_02057E30
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920618u)) { return; }
            L11:
            Cycles += CPUTiming.FetchCycles(33920608u, 7, true);
            Memory.Write32(ctx.R13, ctx.R5);
            ctx.R0 = Word((ctx.R4+76));
            // This FUN_02057E44 call takes R1 = R2 = 2; its return value in R0 is the one kept at
            // sp+28 below.
            ctx.R1 = 2u;
            ctx.R2 = 2u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33914436u, true);
            ctx.R14 = 33920633u;
            Recomp.PushActiveCall(33920632u);
            FUN_02057E44(ctx); // call to FUN_02057E44
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920632u)) { return; }
            L12:
            Cycles += CPUTiming.FetchCycles(33920608u, 4, true) + CPUTiming.FetchCycles(33920640u, 3, true);
            // R1 becomes the halfword at offset 20 of the block whose address was stored at R4+76.
            ctx.R1 = Word((ctx.R4+76));
            ctx.R2 = 0u;
            ctx.R1 = Halfword((ctx.R1+20));
            {
                // R3 = 1 << 10 = 1024 in the flag-setting form: N and Z follow 1024, and C is bit
                // 22 of R7, which is 0.
                uint __Rm = ctx.R7;
                uint __Rs = 10u;
                uint __result = (__Rm << (int)__Rs);
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & 1u) != 0u),
                    _ => ((__Rm >> (32 - (int)__Rs)) & 1u) != 0u
                };
                ctx.R3 = __result;
            }
            // sp+28 keeps the FUN_02057E44 result, which is also still in R0 as FUN_02057FD8's
            // first argument, so it outlives that call.
            Memory.Write32((ctx.R13+28), ctx.R0);
            Cycles += CPUTiming.JumpCycles(33914840u, true);
            ctx.R14 = 33920647u;
            Recomp.PushActiveCall(33920646u);
            FUN_02057FD8(ctx); // call to FUN_02057FD8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920646u)) { return; }
            L13:
            Cycles += CPUTiming.FetchCycles(33920640u, 13, true) + CPUTiming.FetchCycles(33920672u, 5, true);
            // Arguments for FUN_0205805C: R0 = saved result + (3 << 9) = result + 1536, R3 = 56 +
            // 200 = 256, R1 = halfword + (440 - 120) = halfword + 320, R2 = 0; 256 and 320 are
            // written back to sp+20 and sp+16.
            ctx.R0 = 3u;
            ctx.R1 = (ctx.R0 << 9);
            ctx.R0 = Word((ctx.R13+28));
            ctx.R3 = Word((ctx.R13+20));
            ctx.R0 = (ctx.R0 + ctx.R1);
            ctx.R1 = Word((ctx.R4+76));
            ctx.R3 = (ctx.R3 + 200);
            ctx.R2 = Halfword((ctx.R1+20));
            ctx.R1 = Word((ctx.R13+16));
            Memory.Write32((ctx.R13+20), ctx.R3);
            ctx.R1 = (ctx.R1 - 120);
            Memory.Write32((ctx.R13+16), ctx.R1);
            {
                // Add that records signed overflow in V: V is set when both operands share a sign
                // that the sum lacks.
                uint __Rn = ctx.R2;
                uint __Rm = ctx.R1;
                uint __result = __Rn + __Rm;
                ctx.V = (int)((__Rn ^ __result) & (__Rm ^ __result)) < 0;
                ctx.R1 = __result;
            }
            // The left shift by 16 and the right shift by 16 keep only the low 16 bits: a halfword
            // of 65500 plus 320 gives 65820, which becomes 284.
            ctx.R1 = (ctx.R1 << 16);
            {
                // C here is bit 15 of the shifted value, always 0 because the left shift cleared
                // the low 16 bits.
                uint __Rm = ctx.R1;
                uint __Rs = 16u;
                uint __result = __Rm >> (int)__Rs;
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & (1u << 31)) != 0u),
                    _ => ((__Rm >> ((int)__Rs - 1)) & 1u) != 0u
                };
                ctx.R1 = __result;
            }
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R2 = __v; }
            Cycles += CPUTiming.JumpCycles(33914972u, true);
            ctx.R14 = 33920683u;
            Recomp.PushActiveCall(33920682u);
            FUN_0205805C(ctx); // call to FUN_0205805C
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920682u)) { return; }
            L14:
            Cycles += CPUTiming.FetchCycles(33920672u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(33920888u);
            ctx.R0 = 35216388u;
            // Fourth request reuses 768 from sp+24 with R2 = R3 = 0; its result goes to R4+80.
            ctx.R1 = Word((ctx.R13+24));
            ctx.R2 = 0u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33919384u, true);
            ctx.R14 = 33920695u;
            Recomp.PushActiveCall(33920694u);
            FUN_02059198(ctx); // call to FUN_02059198
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920694u)) { return; }
            L15:
            Cycles += CPUTiming.FetchCycles(33920672u, 3, true);
            Memory.Write32((ctx.R4+80), ctx.R0);
            Cycles += CPUTiming.JumpCycles(33914416u, true);
            ctx.R14 = 33920701u;
            Recomp.PushActiveCall(33920700u);
            FUN_02057E30(ctx); // call to FUN_02057E30
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920700u)) { return; }
            L16:
            Cycles += CPUTiming.FetchCycles(33920672u, 2, true) + CPUTiming.FetchCycles(33920704u, 6, true);
            ctx.R0 = Word((ctx.R4+80));
            ctx.R1 = 3u;
            // The R4+80 word is also copied to sp+12 so its halfword at offset 20 can still be
            // read after FUN_02057E44 returns.
            Memory.Write32((ctx.R13+12), ctx.R0);
            ctx.R2 = 3u;
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Memory.Write32(ctx.R13, ctx.R5);
            Cycles += CPUTiming.JumpCycles(33914436u, true);
            ctx.R14 = 33920717u;
            Recomp.PushActiveCall(33920716u);
            FUN_02057E44(ctx); // call to FUN_02057E44
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920716u)) { return; }
            L17:
            Cycles += CPUTiming.FetchCycles(33920704u, 6, true);
            // FUN_02057FD8 again, with the FUN_02057E44 result still in R0, the sp+12 block's
            // halfword at offset 20 in R1, R2 = 0 and R3 = 768.
            ctx.R1 = Word((ctx.R13+12));
            ctx.R3 = Word((ctx.R13+24));
            ctx.R1 = Halfword((ctx.R1+20));
            { uint __v = (uint)0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R2 = __v; }
            Cycles += CPUTiming.JumpCycles(33914840u, true);
            ctx.R14 = 33920729u;
            Recomp.PushActiveCall(33920728u);
            FUN_02057FD8(ctx); // call to FUN_02057FD8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920728u)) { return; }
            L18:
            Cycles += CPUTiming.FetchCycles(33920704u, 4, true) + CPUTiming.FetchCycles(33920736u, 7, true);
            // Six FUN_020251A4 calls follow, each with R1 = the word at offset 8 of a stored
            // block, R2 = 32, R3 = 24 and three stack words at sp, sp+4 and sp+8; R0 is 35216108,
            // 35216140, 35216260, 35216292, 35216324 and 35216356 in turn.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 2u;
            Memory.Write32((ctx.R13+4), ctx.R0);
            Memory.Write32((ctx.R13+8), ctx.R5);
            // Only this first call reads its block from R4+76; the other five read R4+80.
            ctx.R1 = Word((ctx.R4+76));
            Cycles += CPUTiming.ReadWordCycles(33920896u);
            ctx.R0 = 35216108u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920751u;
            Recomp.PushActiveCall(33920750u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920750u)) { return; }
            L19:
            Cycles += CPUTiming.FetchCycles(33920736u, 9, true) + CPUTiming.FetchCycles(33920768u, 2, true);
            // Same as the call above apart from R0 and the block at R4+80; the stack words stay 1,
            // 2 and 0.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 2u;
            Memory.Write32((ctx.R13+4), ctx.R0);
            Memory.Write32((ctx.R13+8), ctx.R5);
            ctx.R1 = Word((ctx.R4+80));
            Cycles += CPUTiming.ReadWordCycles(33920900u);
            ctx.R0 = 35216140u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920773u;
            Recomp.PushActiveCall(33920772u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920772u)) { return; }
            L20:
            Cycles += CPUTiming.FetchCycles(33920768u, 10, true);
            // From this call on the second stack word is R7 = 1 instead of 2.
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((ctx.R13+4), ctx.R7);
            Memory.Write32((ctx.R13+8), ctx.R5);
            ctx.R1 = Word((ctx.R4+80));
            Cycles += CPUTiming.ReadWordCycles(33920904u);
            ctx.R0 = 35216260u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920793u;
            Recomp.PushActiveCall(33920792u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920792u)) { return; }
            L21:
            Cycles += CPUTiming.FetchCycles(33920768u, 4, true) + CPUTiming.FetchCycles(33920800u, 6, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((ctx.R13+4), ctx.R7);
            Memory.Write32((ctx.R13+8), ctx.R5);
            ctx.R1 = Word((ctx.R4+80));
            Cycles += CPUTiming.ReadWordCycles(33920908u);
            ctx.R0 = 35216292u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920813u;
            Recomp.PushActiveCall(33920812u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920812u)) { return; }
            L22:
            Cycles += CPUTiming.FetchCycles(33920800u, 10, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((ctx.R13+4), ctx.R7);
            Memory.Write32((ctx.R13+8), ctx.R5);
            ctx.R1 = Word((ctx.R4+80));
            Cycles += CPUTiming.ReadWordCycles(33920912u);
            ctx.R0 = 35216324u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920833u;
            Recomp.PushActiveCall(33920832u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920832u)) { return; }
            L23:
            Cycles += CPUTiming.FetchCycles(33920832u, 10, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((ctx.R13+4), ctx.R7);
            Memory.Write32((ctx.R13+8), ctx.R5);
            ctx.R1 = Word((ctx.R4+80));
            Cycles += CPUTiming.ReadWordCycles(33920916u);
            ctx.R0 = 35216356u;
            ctx.R1 = Word((ctx.R1+8));
            ctx.R2 = 32u;
            { uint __v = (uint)24; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R3 = __v; }
            Cycles += CPUTiming.JumpCycles(33706404u, true);
            ctx.R14 = 33920853u;
            Recomp.PushActiveCall(33920852u);
            FUN_020251A4(ctx); // call to FUN_020251A4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33920852u)) { return; }
            L24:
            Cycles += 1 + CPUTiming.FetchCycles(33920832u, 6, true) + CPUTiming.FetchCycles(33920864u, 9, true);
            // R2 = R6 - 8, and the word there has bits 8 to 12 cleared by 4294959359 and then set
            // by 31 << 8 = 7936, so 0x00000012 becomes 0x00001F12.
            ctx.R2 = ctx.R6;
            {
                uint __Rn = ctx.R2;
                uint __Rm = 8u;
                uint __result = __Rn - __Rm;
                // Subtract that records only V, set when operands of differing sign give a result
                // whose sign differs from the minuend.
                ctx.V = (int)((__Rn ^ __Rm) & (__Rn ^ __result)) < 0;
                ctx.R2 = __result;
            }
            ctx.R1 = Word(ctx.R2);
            Cycles += CPUTiming.ReadWordCycles(33920920u);
            ctx.R0 = 4294959359u;
            ctx.R1 = (ctx.R1 & ctx.R0);
            ctx.R0 = 31u;
            {
                uint __Rm = ctx.R0;
                uint __Rs = 8u;
                uint __result = (__Rm << (int)__Rs);
                ctx.C = __Rs switch {
                    0 => ctx.C,
                    >= 32 => (__Rs == 32) && ((__Rm & 1u) != 0u),
                    _ => ((__Rm >> (32 - (int)__Rs)) & 1u) != 0u
                };
                ctx.R0 = __result;
            }
            {
                // ORR with flags: N and Z come from the combined value, while C keeps the 0 left
                // by the shift of 31.
                uint __result = ctx.R0 | ctx.R1;
                ctx.N = (int)__result < 0;
                ctx.Z = __result == 0;
                ctx.R0 = __result;
            }
            Memory.Write32(ctx.R2, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(33920924u);
            // Two constant words are then stored at R6+8 and R6+16.
            ctx.R0 = 33423868u;
            Memory.Write32((ctx.R6+8), ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(33920928u);
            ctx.R0 = 33488896u;
            Memory.Write32((ctx.R6+16), ctx.R0);
            // Epilogue: drop the 32-byte frame, reload R3–R7 from the saved area and take the
            // saved R14 word as the return address.
            ctx.R13 = (ctx.R13 + 32);
            uint __ra = ctx.R13;
            { uint __addr = __ra;
              ctx.R3 = Read32(__addr);
              ctx.R4 = Read32(__addr + 4);
              ctx.R5 = Read32(__addr + 8);
              ctx.R6 = Read32(__addr + 12);
              ctx.R7 = Read32(__addr + 16);
              { uint __ret = Read32(__addr + 20);
                // The six-word sequential read is credited the same way as the push.
                Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                ctx.R13 = __ra + 24;
                Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                // A return address equal to the entry R14 apart from bit 0 ends in a plain return;
                // any other address in 33920438–33920931, a range holding every call site and
                // literal read above, raises JumpError, and one outside it goes through
                // IndirectJump and TailJump with the R14 held beforehand.
                if ((__ret & ~1u) != __RA0) {
                    if ((__ret & ~1u) is >= 33920438u and < 33920932u) throw Recomp.JumpError("FUN_020595B4", 33920880u, __ret);
                    { uint R14_block = ctx.R14; Recomp.IndirectJump(ctx, __ret); Recomp.TailJump(ctx, R14_block, __RA0); }
                }
                // Bit 0 of the return address is copied into CPSR bit 5 (0x20), and the other bits
                // are kept.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20u) | ((__ret & 1u) << 5)), 0xff);
                // Both the plain return and the IndirectJump/TailJump path reach the CPSR write
                // above and then this return.
                return; } } }
    }
}
