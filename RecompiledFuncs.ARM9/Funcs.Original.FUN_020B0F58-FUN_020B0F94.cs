/*
 * Two ARM9 Thumb routines run guest instructions against a shared RecompContext register file,
 * guest memory and the scheduler's cycle counter. Each pushes four registers to the guest stack
 * and keeps its R0 argument in a saved register across calls to helper routines. It then tests the
 * signed result of the last helper and pops its frame. It returns 1 in R0 for a non-negative
 * result; otherwise it takes a negative path whose R0 comes out as 0xFFFFFFFF. Every step adds
 * fetch or jump costs to Scheduler.Cycles, and events are handled at entry once that count reaches
 * NextEvent. A callee that unwinds makes the routine return early, and a later entry with a
 * pending resume jumps straight to the matching call-return label.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

public static unsafe partial class Funcs {
public static partial class Original {
    /// <summary>
    /// Keeps R0 in R4 and passes the addresses of the two frame words at SP+4 and SP to helpers. It
    /// reloads both words as R1 and R2 for FUN_020B0D9C, then returns 1 or -1 depending on that
    /// call's sign.
    /// </summary>
    public static void FUN_020B0F58(RecompContext ctx) {
        Recomp.NoteEntry(0x020b0f58);
        // The caller's return address with the Thumb bit cleared. A popped address equal to it is
        // a plain return, and anything else is handled as a jump.
        var __returnTarget_0 = ctx.R14 & ~1u;
        // A resume lands after the call that unwound and skips the push and all earlier steps. The
        // code after each label therefore relies on R13 and R4 already holding the frame and the
        // argument.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020b0f68)) goto L_20B0F68;
            if (Recomp.TakePendingResume(0x020b0f6e)) goto L_20B0F6E;
            if (Recomp.TakePendingResume(0x020b0f7c)) goto L_20B0F7C;
            if (Recomp.TakePendingResume(0x020b0f86)) goto L_20B0F86;
            if (Recomp.TakePendingResume(0x020b0f8e)) goto L_20B0F8E;
        }
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f40u, 4, true) + CPUTiming.FetchCycles(0x020b0f60u, 4, true);
        Recomp.NoteBlock(ctx, 0x020b0f58);
        // Event pending
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b0f58);
        var t1 = ctx.R13;
        { var addr = t1 + 4294967280u;
        Memory.Write32(addr, ctx.R2);
        Memory.Write32(addr + 4, ctx.R3);
        Memory.Write32(addr + 8, ctx.R4);
        Memory.Write32(addr + 12, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
        }
        ctx.R13 = t1 + 4294967280u;
        ctx.R1 = 0u;
        // Zeroes the word at the new SP. If the FUN_020A5100 call below is skipped, this zero is
        // what R2 carries into FUN_020B0D9C.
        Memory.Write32(ctx.R13, ctx.R1);
        var t2 = ctx.R0;
        var t3 = 0x00000000u;
        // Adding zero copies R0 into R4 and clears C and V, since both tests are false. N and Z
        // come from the constant 2 set next.
        var t4 = t2 + t3;
        ctx.C = t4 < t2;
        ctx.V = (int)((t2 ^ t4) & (t3 ^ t4)) < 0;
        ctx.R4 = t4;
        var t5 = 0x00000002u;
        ctx.N = (int)t5 < 0;
        ctx.Z = t5 == 0;
        ctx.R1 = t5;
        // R2 points at SP+4, the slot holding the pushed R3. It goes to FUN_020A5134 with R1 = 2.
        ctx.R2 = ctx.R13 + 4u;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
        // The link value is the return label 0x020b0f68 with bit 0 set for Thumb. The same label
        // is pushed as the active call and used as the resume point.
        ctx.R14 = 0x020b0f69u;
        Recomp.PushActiveCall(0x020b0f68);
        Funcs.FUN_020A5134(ctx);
        Recomp.PopActiveCall();
        // An unwinding callee makes this method return at once unless this label is the resume
        // point, and the 16-byte frame stays on the guest stack.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0f68)) return;
        
    L_20B0F68:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f60u, 3, true);
        var t7 = ctx.R4;
        var t8 = 0x00000000u;
        var t9 = t7 + t8;
        ctx.N = (int)t9 < 0;
        ctx.Z = t9 == 0;
        ctx.C = t9 < t7;
        ctx.V = (int)((t7 ^ t9) & (t8 ^ t9)) < 0;
        ctx.R0 = t9;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a532cu, true);
        ctx.R14 = 0x020b0f6fu;
        Recomp.PushActiveCall(0x020b0f6e);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0f6e)) return;
        
    L_20B0F6E:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f60u, 2, true);
        var t10 = ctx.R0;
        var t11 = 0x00000003u;
        var t12 = t10 - t11;
        ctx.N = (int)t12 < 0;
        ctx.V = (int)((t10 ^ t11) & (t10 ^ t12)) < 0;
        // N != V after R0 - 3 is signed less-than. R0 = 2 gives -1 (N=1, V=0) and skips
        // FUN_020A5100, while R0 = 3 gives 0 and makes the call.
        if (ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0f7cu, true);
        } else {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f60u, 5, true);
            var t13 = ctx.R4;
            var t14 = 0x00000000u;
            var t15 = t13 + t14;
            ctx.C = t15 < t13;
            ctx.V = (int)((t13 ^ t15) & (t14 ^ t15)) < 0;
            ctx.R0 = t15;
            var t46 = 0x00000003u;
            ctx.N = (int)t46 < 0;
            ctx.Z = t46 == 0;
            ctx.R1 = t46;
            // R2 = SP, the slot zeroed above, with R1 = 3.
            ctx.R2 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5100u, true);
            ctx.R14 = 0x020b0f7du;
            Recomp.PushActiveCall(0x020b0f7c);
            Funcs.FUN_020A5100(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0f7c)) return;
        }
    L_20B0F7C:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f60u, 2, true) + CPUTiming.FetchCycles(0x020b0f80u, 3, true);
        // Both frame words are read only now, after every call that got their addresses, so
        // FUN_020B0D9C sees their current contents.
        ctx.R1 = Loads.Word(ctx.R13 + 4u);
        ctx.R2 = Loads.Word(ctx.R13);
        var t16 = ctx.R4;
        var t17 = 0x00000000u;
        var t18 = t16 + t17;
        ctx.N = (int)t18 < 0;
        ctx.Z = t18 == 0;
        ctx.C = t18 < t16;
        ctx.V = (int)((t16 ^ t18) & (t17 ^ t18)) < 0;
        ctx.R0 = t18;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0d9cu, true);
        ctx.R14 = 0x020b0f87u;
        Recomp.PushActiveCall(0x020b0f86);
        Funcs.FUN_020B0D9C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0f86)) return;
        
    L_20B0F86:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f80u, 2, true);
        var t20 = ctx.R0;
        var t21 = 0x00000000u;
        var t22 = t20 - t21;
        ctx.N = (int)t22 < 0;
        ctx.C = t20 >= t21;
        ctx.V = (int)((t20 ^ t21) & (t20 ^ t22)) < 0;
        // A negative signed result goes to L_20B0F8E to return -1; zero or positive falls through
        // to return 1.
        if (ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0f8eu, true);
        } else {
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b0f80u, 2, true);
            var t47 = 0x00000001u;
            ctx.N = (int)t47 < 0;
            ctx.Z = t47 == 0;
            ctx.R0 = t47;
            // POP {R2-R4, PC}: the registers come back in push order and SP returns to its entry
            // value.
            var t23 = ctx.R13;
            var addr = t23;
            ctx.R2 = Memory.Read32(addr);
            ctx.R3 = Memory.Read32(addr + 4);
            ctx.R4 = Memory.Read32(addr + 8);
            var t24 = Memory.Read32(addr + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = t23 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t24, (t24 & 1u) != 0);
            // For an address other than the caller's, 0x020B0F7C and 0x020B0F8E re-enter this
            // method. Other addresses from 0x020B0F5A to 0x020B0F93 throw JumpError, and the rest
            // go through IndirectJump and then TailJump.
            if ((t24 & ~1u) != __returnTarget_0) {
                switch (t24 & ~1u) {
                    case 0x020B0F7C: goto L_20B0F7C;
                    case 0x020B0F8E: goto L_20B0F8E;
                }
                if ((t24 & ~1u) - 0x020B0F5Au < 58) throw Recomp.JumpError("FUN_020B0F58", 0x020B0F8Cu, t24);
                var returnTarget_0 = ctx.R14;
                Recomp.IndirectJump(ctx, t24); Recomp.TailJump(ctx, returnTarget_0, __returnTarget_0);
            }
            // Bit 5 of the CPSR (Thumb state) is set from bit 0 of the return address and every
            // other bit is left as it is, matching an interworking return.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t24 & 1u) << 5), mask: 0xFF);
            return;
        }
    L_20B0F8E:
        uint t27;
        {
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b0f80u, 3, true);
            ctx.R0 = 0u;
            // ~0 gives 0xFFFFFFFF, the -1 result, with N set and Z clear.
            var t25 = ~ctx.R0;
            ctx.N = (int)t25 < 0;
            ctx.Z = t25 == 0;
            ctx.R0 = t25;
            var t26 = ctx.R13;
            var addr = t26;
            ctx.R2 = Memory.Read32(addr);
            ctx.R3 = Memory.Read32(addr + 4);
            ctx.R4 = Memory.Read32(addr + 8);
            t27 = Memory.Read32(addr + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = t26 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t27, (t27 & 1u) != 0);
            // This path uses the same return dispatch as the success path, written as a chain; a
            // match on the caller's address goes straight to the CPSR update.
            if ((t27 & ~1u) == __returnTarget_0) goto L_20B0FDC;
            if ((t27 & ~1u) == 0x020B0F7C) goto L_20B0F7C;
            if ((t27 & ~1u) == 0x020B0F8E) goto L_20B0F8E;
            if ((t27 & ~1u) - 0x020B0F5Au < 58) throw Recomp.JumpError("FUN_020B0F58", 0x020B0F92u, t27);
            var returnTarget_0 = ctx.R14;
            Recomp.IndirectJump(ctx, t27); Recomp.TailJump(ctx, returnTarget_0, __returnTarget_0);
        }
    L_20B0FDC:
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t27 & 1u) << 5), mask: 0xFF);
    }
    /// <summary>
    /// Keeps R0 in R5 and passes the SP slot to FUN_020A5134. It then calls FUN_020B0F0C with R0
    /// and the word read back from that slot, and returns 1 for a non-negative result or R4 - 3
    /// otherwise.
    /// </summary>
    public static void FUN_020B0F94(RecompContext ctx) {
        Recomp.NoteEntry(0x020b0f94);
        var __returnTarget_0 = ctx.R14 & ~1u;
        // A resume enters after the call that unwound, relying on R13, R4 and R5 already holding
        // the frame, the constant and the argument.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020b0fa2)) goto L_20B0FA2;
            if (Recomp.TakePendingResume(0x020b0faa)) goto L_20B0FAA;
            if (Recomp.TakePendingResume(0x020b0fb2)) goto L_20B0FB2;
        }
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0f80u, 6, true) + CPUTiming.FetchCycles(0x020b0fa0u, 1, true);
        Recomp.NoteBlock(ctx, 0x020b0f94);
        // Event pending
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b0f94);
        // PUSH {R3-R5, LR}. The lowest slot holds the pushed R3, and its address goes to
        // FUN_020A5134 in R2, so the pop restores R3 from whatever that slot holds then.
        var t28 = ctx.R13;
        { var addr = t28 + 4294967280u;
        Memory.Write32(addr, ctx.R3);
        Memory.Write32(addr + 4, ctx.R4);
        Memory.Write32(addr + 8, ctx.R5);
        Memory.Write32(addr + 12, ctx.R14);
        NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
        }
        ctx.R13 = t28 + 4294967280u;
        ctx.R1 = 0x00000002u;
        ctx.R2 = ctx.R13;
        var t29 = ctx.R0;
        var t30 = 0x00000000u;
        var t31 = t29 + t30;
        ctx.C = t31 < t29;
        ctx.V = (int)((t29 ^ t31) & (t30 ^ t31)) < 0;
        // Adding zero copies R0 into R5 and clears C and V.
        ctx.R5 = t31;
        var t32 = 0x00000002u;
        ctx.N = (int)t32 < 0;
        ctx.Z = t32 == 0;
        // R4 = 2 is both the second argument and, if still 2 at L_20B0FB2, the base of the 2 - 3 =
        // 0xFFFFFFFF result.
        ctx.R4 = t32;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020a5134u, true);
        ctx.R14 = 0x020b0fa3u;
        Recomp.PushActiveCall(0x020b0fa2);
        Funcs.FUN_020A5134(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0fa2)) return;
        
    L_20B0FA2:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0fa0u, 4, true);
        // The current word at SP becomes the second argument of FUN_020B0F0C.
        ctx.R1 = Loads.Word(ctx.R13);
        var t33 = ctx.R5;
        var t34 = 0x00000000u;
        var t35 = t33 + t34;
        ctx.N = (int)t35 < 0;
        ctx.Z = t35 == 0;
        ctx.C = t35 < t33;
        ctx.V = (int)((t33 ^ t35) & (t34 ^ t35)) < 0;
        ctx.R0 = t35;
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0f0cu, true);
        ctx.R14 = 0x020b0fabu;
        Recomp.PushActiveCall(0x020b0faa);
        Funcs.FUN_020B0F0C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b0faa)) return;
        
    L_20B0FAA:
        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020b0fa0u, 2, true);
        var t36 = ctx.R0;
        var t37 = 0x00000000u;
        var t38 = t36 - t37;
        ctx.N = (int)t38 < 0;
        ctx.C = t36 >= t37;
        ctx.V = (int)((t36 ^ t37) & (t36 ^ t38)) < 0;
        // Signed less-than zero sends negative results to L_20B0FB2.
        if (ctx.N != ctx.V) {
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020b0fb2u, true);
        } else {
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b0fa0u, 2, true);
            var t46 = 0x00000001u;
            ctx.N = (int)t46 < 0;
            ctx.Z = t46 == 0;
            ctx.R0 = t46;
            var t39 = ctx.R13;
            var addr = t39;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            var t40 = Memory.Read32(addr + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = t39 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t40, (t40 & 1u) != 0);
            if ((t40 & ~1u) != __returnTarget_0) {
                if ((t40 & ~1u) == 0x020B0FB2) goto L_20B0FB2;
                // The error range here is 0x020B0F96 to 0x020B0FB5, with 0x020B0FB2 as the only
                // label inside it.
                if ((t40 & ~1u) - 0x020B0F96u < 32) throw Recomp.JumpError("FUN_020B0F94", 0x020B0FB0u, t40);
                var returnTarget_0 = ctx.R14;
                Recomp.IndirectJump(ctx, t40); Recomp.TailJump(ctx, returnTarget_0, __returnTarget_0);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t40 & 1u) << 5), mask: 0xFF);
            return;
        }
    L_20B0FB2:
        uint t45;
        // A popped address of 0x020B0FB2 reruns this block, and each pass pops another 16 bytes.
        // The loop breaks on the caller's address or after TailJump.
        do {
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020b0fa0u, 2, true);
            var t41 = ctx.R4;
            var t42 = 0x00000003u;
            // R0 = R4 - 3 sets all four flags as SUBS does. With R4 = 2 the result is 0xFFFFFFFF,
            // with N set and C clear.
            var t43 = t41 - t42;
            ctx.N = (int)t43 < 0;
            ctx.Z = t43 == 0;
            ctx.C = t41 >= t42;
            ctx.V = (int)((t41 ^ t42) & (t41 ^ t43)) < 0;
            ctx.R0 = t43;
            var t44 = ctx.R13;
            var addr = t44;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            t45 = Memory.Read32(addr + 12);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = t44 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(t45, (t45 & 1u) != 0);
            if ((t45 & ~1u) != __returnTarget_0) {
                if ((t45 & ~1u) == 0x020B0FB2) continue;
                if ((t45 & ~1u) - 0x020B0F96u < 32) throw Recomp.JumpError("FUN_020B0F94", 0x020B0FB4u, t45);
                var returnTarget_0 = ctx.R14;
                Recomp.IndirectJump(ctx, t45); Recomp.TailJump(ctx, returnTarget_0, __returnTarget_0);
            }
            break;
        } while (true);
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t45 & 1u) << 5), mask: 0xFF);
    }
}

}
