/*
 * Runs the Thumb routine at 0x020D178C on the emulated ARM9 register context and always reaches
 * block 0012 with R4 = 1, which it returns in R0. It saves R3–R7 and LR, calls FUN_020A532C with
 * the incoming argument, and fills a 16-byte local block as in FUN_020D1760. If the word at
 * 0x0227AD78 + 64 is non-zero, it only calls FUN_020A4490(argument, 1). Otherwise it queries
 * FUN_02032D04 twice with the local block, then calls FUN_02026998(124) and FUN_02026E04. When the
 * FUN_02026998 result is non-zero, it sets up that object through FUN_020D11A8, field stores,
 * FUN_020D12EC and FUN_020247D8. Both of those later paths store R5 at 0x0227AD78 + 64 and call
 * FUN_020A4490(argument, 0).
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
#nullable enable

#pragma warning disable CS0164, CS0219

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D178C(RecompContext ctx) // 0x020D178C
        {
            Recomp.NoteEntry(34412428u);
            // The caller's return address without the Thumb bit, compared with the popped PC at
            // the exit.
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
                {
                // A pending resume may name a call site or one of the labels loc_20D17E8,
                // loc_20D186C and loc_20D1870; each match jumps there and skips block 0000's frame
                // setup.
                if (Recomp.TakePendingResume(34412438u)) goto fromSub_020A532C;
                if (Recomp.TakePendingResume(34412466u)) goto fromSub_020A4490;
                if (Recomp.TakePendingResume(34412468u)) goto loc_20D17E8;
                if (Recomp.TakePendingResume(34412478u)) goto fromSub_02032D04;
                if (Recomp.TakePendingResume(34412488u)) goto fromSub_02032D04_2;
                if (Recomp.TakePendingResume(34412496u)) goto fromSub_02026998;
                if (Recomp.TakePendingResume(34412502u)) goto fromSub_02026E04;
                if (Recomp.TakePendingResume(34412522u)) goto fromSub_020D11A8;
                if (Recomp.TakePendingResume(34412548u)) goto fromSub_020D12EC;
                if (Recomp.TakePendingResume(34412558u)) goto loc_20D186C;
                if (Recomp.TakePendingResume(34412570u)) goto fromSub_020A4490_2;
                if (Recomp.TakePendingResume(34412572u)) goto loc_20D1870;
            }

            // === BLOCK 0000
            Cycles += CPUTiming.FetchCycles(0x020D1780, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x020D178C);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020D178C);
            uint sp = ctx.R13;
            Memory.Write32(sp - 24, ctx.R3);
            Memory.Write32(sp - 20, ctx.R4);
            Memory.Write32(sp - 16, ctx.R5);
            Memory.Write32(sp - 12, ctx.R6);
            Memory.Write32(sp - 8, ctx.R7);
            Memory.Write32(sp - 4, ctx.R14);
            // Six words are stored in a row, so the sequential credit covers all of them.
            Cycles -= CPUTiming.SequentialSaving(sp - 24, 6, isWrite: true);
            ctx.R13 = sp - 24;
            // Reserves the 16-byte local block at R13 + 0..15 below the six saved registers.
            ctx.R13 = ctx.R13 - 16;
            uint s1 = ctx.R0, o1 = 0u; uint d1 = s1 + o1; ctx.N = (int)d1 < 0; ctx.Z = d1 == 0; ctx.C = d1 < s1; ctx.V = (int)((s1 ^ d1) & (o1 ^ d1)) < 0; ctx.R4 = d1;
            Cycles += CPUTiming.JumpCycles(34231084u, thumb: true);
            ctx.R14 = 34412439u; Recomp.PushActiveCall(34412438u); Funcs.FUN_020A532C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412438u)) return;
            fromSub_020A532C:
            // === BLOCK 0001
            Cycles += CPUTiming.FetchCycles(0x020D1780, 5, thumb: true) + CPUTiming.FetchCycles(0x020D17A0, 4, thumb: true);
            // The FUN_020A532C result goes to offsets 0 and 8 and the original argument to offsets
            // 4 and 12, giving the same layout as FUN_020D1760.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // The constant 0x0227AD78 is loaded from the word at 0x020D1824, and this charges for
            // that read.
            Cycles += CPUTiming.ReadWordCycles(0x020D1824);
            ctx.R0 = 0x0227AD78u;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R0 + 64);
            ctx.R5 = ctx.R13;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // A zero word at 0x0227AD78 + 64 selects the longer path at loc_20D17E8.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
                {
                Cycles += CPUTiming.JumpCycles(34412468u, thumb: true);
                goto loc_20D17E8;
            }
            Cycles += CPUTiming.FetchCycles(0x020D17A0, 5, thumb: true);
            uint s5 = ctx.R4, o5 = 0u; uint d5 = s5 + o5; ctx.C = d5 < s5; ctx.V = (int)((s5 ^ d5) & (o5 ^ d5)) < 0; ctx.R0 = d5;
            ctx.R1 = 1u;
            // R4 = 1 is set before the call so it survives as the return value on this short path.
            uint d7 = 1u; ctx.N = (int)d7 < 0; ctx.Z = d7 == 0; ctx.R4 = d7;
            Cycles += CPUTiming.JumpCycles(34227344u, thumb: true);
            ctx.R14 = 34412467u; Recomp.PushActiveCall(34412466u); Funcs.FUN_020A4490(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412466u)) return;
            fromSub_020A4490:
            // === BLOCK 0002
            Cycles += CPUTiming.FetchCycles(0x020D17A0, 1, thumb: true);
            Cycles += CPUTiming.JumpCycles(34412572u, thumb: true);
            goto loc_20D1870;
            loc_20D17E8:
            // === BLOCK 0003
            Cycles += CPUTiming.FetchCycles(0x020D17A0, 5, thumb: true);
            uint s8 = ctx.R5, o8 = 0u; uint d8 = s8 + o8; ctx.C = d8 < s8; ctx.V = (int)((s8 ^ d8) & (o8 ^ d8)) < 0; ctx.R0 = d8;
            ctx.R1 = 0u;
            uint d10 = 0u; ctx.N = (int)d10 < 0; ctx.Z = d10 == 0; ctx.R7 = d10;
            Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
            ctx.R14 = 34412479u; Recomp.PushActiveCall(34412478u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412478u)) return;
            fromSub_02032D04:
            // === BLOCK 0004
            Cycles += CPUTiming.FetchCycles(0x020D17A0, 1, thumb: true) + CPUTiming.FetchCycles(0x020D17C0, 4, thumb: true);
            // The first FUN_02032D04 result (with R1 = 0) is kept in R4 and later stored at R5 +
            // 108.
            ctx.R4 = ctx.R0;
            uint s11 = ctx.R5, o11 = 0u; uint d11 = s11 + o11; ctx.C = d11 < s11; ctx.V = (int)((s11 ^ d11) & (o11 ^ d11)) < 0; ctx.R0 = d11;
            uint d12 = 1u; ctx.N = (int)d12 < 0; ctx.Z = d12 == 0; ctx.R1 = d12;
            Cycles += CPUTiming.JumpCycles(33762564u, thumb: true);
            ctx.R14 = 34412489u; Recomp.PushActiveCall(34412488u); Funcs.FUN_02032D04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412488u)) return;
            fromSub_02032D04_2:
            // === BLOCK 0005
            Cycles += CPUTiming.FetchCycles(0x020D17C0, 4, thumb: true);
            // The second FUN_02032D04 result (with R1 = 1) is kept in R6 and later stored at R5 +
            // 112.
            uint s13 = ctx.R0, o13 = 0u; uint d13 = s13 + o13; ctx.C = d13 < s13; ctx.V = (int)((s13 ^ d13) & (o13 ^ d13)) < 0; ctx.R6 = d13;
            uint d14 = 124u; ctx.N = (int)d14 < 0; ctx.Z = d14 == 0; ctx.R0 = d14;
            Cycles += CPUTiming.JumpCycles(33712536u, thumb: true);
            ctx.R14 = 34412497u; Recomp.PushActiveCall(34412496u); Funcs.FUN_02026998(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412496u)) return;
            fromSub_02026998:
            // === BLOCK 0006
            Cycles += CPUTiming.FetchCycles(0x020D17C0, 3, thumb: true);
            // R0 is left unchanged, so FUN_02026E04 receives the same value that was just copied
            // to R5.
            uint s16 = ctx.R0, o16 = 0u; uint d16 = s16 + o16; ctx.N = (int)d16 < 0; ctx.Z = d16 == 0; ctx.C = d16 < s16; ctx.V = (int)((s16 ^ d16) & (o16 ^ d16)) < 0; ctx.R5 = d16;
            Cycles += CPUTiming.JumpCycles(33713668u, thumb: true);
            ctx.R14 = 34412503u; Recomp.PushActiveCall(34412502u); Funcs.FUN_02026E04(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412502u)) return;
            fromSub_02026E04:
            // === BLOCK 0007
            Cycles += CPUTiming.FetchCycles(0x020D17C0, 5, thumb: true) + CPUTiming.FetchCycles(0x020D17E0, 1, thumb: true);
            ctx.R1 = 124u;
            // The 124 that was passed to FUN_02026998 is written at word 0 of the pointer returned
            // by FUN_02026E04, and 1 at word 4.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // Compares the FUN_02026998 result with 0; zero skips the setup and goes to
            // loc_20D186C, which stores 0 at 0x0227AD78 + 64.
            uint s19 = ctx.R5, o19 = 0u; uint d19 = s19 - o19; ctx.Z = d19 == 0; ctx.C = s19 >= o19; ctx.V = (int)((s19 ^ o19) & (s19 ^ d19)) < 0;
            if (ctx.Z)
                {
                Cycles += CPUTiming.JumpCycles(34412558u, thumb: true);
                goto loc_20D186C;
            }
            Cycles += CPUTiming.FetchCycles(0x020D17E0, 4, thumb: true);
            Cycles += CPUTiming.ReadWordCycles(0x020D1828);
            ctx.R1 = 0x02113258u;
            uint s21 = ctx.R5, o21 = 0u; uint d21 = s21 + o21; ctx.N = (int)d21 < 0; ctx.Z = d21 == 0; ctx.C = d21 < s21; ctx.V = (int)((s21 ^ d21) & (o21 ^ d21)) < 0; ctx.R0 = d21;
            Cycles += CPUTiming.JumpCycles(34410920u, thumb: true);
            ctx.R14 = 34412523u; Recomp.PushActiveCall(34412522u); Funcs.FUN_020D11A8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412522u)) return;
            fromSub_020D11A8:
            // === BLOCK 0008
            Cycles += CPUTiming.FetchCycles(0x020D17E0, 11, thumb: true) + CPUTiming.FetchCycles(0x020D1800, 2, thumb: true);
            Cycles += CPUTiming.ReadWordCycles(0x020D182C);
            // The constant 0x02113138 is written over word 0 of the object after FUN_020D11A8 has
            // run on it.
            ctx.R0 = 0x02113138u;
            Memory.Write32(ctx.R5, ctx.R0);
            Memory.Write32(ctx.R5 + 108, ctx.R4);
            Memory.Write32(ctx.R5 + 112, ctx.R6);
            Memory.Write32(ctx.R5 + 116, ctx.R7);
            Cycles += CPUTiming.ReadWordCycles(0x020D1824);
            ctx.R0 = 0x0227AD78u;
            Memory.Write32(ctx.R5 + 120, ctx.R7);
            // This clears the word at 0x0227AD78 + 16 and records the object at +64.
            Memory.Write32(ctx.R0 + 16, ctx.R7);
            Memory.Write32(ctx.R0 + 64, ctx.R5);
            // Reads back the first FUN_02032D04 result just stored at +108 to pass it as R1 to
            // FUN_020D12EC.
            ctx.R1 = Loads.Word(ctx.R5 + 108);
            uint s25 = ctx.R5, o25 = 0u; uint d25 = s25 + o25; ctx.N = (int)d25 < 0; ctx.Z = d25 == 0; ctx.C = d25 < s25; ctx.V = (int)((s25 ^ d25) & (o25 ^ d25)) < 0; ctx.R0 = d25;
            Cycles += CPUTiming.JumpCycles(34411244u, thumb: true);
            ctx.R14 = 34412549u; Recomp.PushActiveCall(34412548u); Funcs.FUN_020D12EC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412548u)) return;
            fromSub_020D12EC:
            // === BLOCK 0009
            Cycles += CPUTiming.FetchCycles(0x020D1800, 5, thumb: true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1u;
            uint s28 = ctx.R7, o28 = 0u; uint d28 = s28 + o28; ctx.N = (int)d28 < 0; ctx.Z = d28 == 0; ctx.C = d28 < s28; ctx.V = (int)((s28 ^ d28) & (o28 ^ d28)) < 0; ctx.R2 = d28;
            Cycles += CPUTiming.JumpCycles(33703896u, thumb: true);
            // The resume address of this call equals loc_20D186C, so the label serves both as this
            // call's resume point and as the target of the zero branch.
            ctx.R14 = 34412559u; Recomp.PushActiveCall(34412558u); Funcs.FUN_020247D8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412558u)) return;
            loc_20D186C:
            // === BLOCK 0010
            Cycles += CPUTiming.FetchCycles(0x020D1800, 6, thumb: true);
            Cycles += CPUTiming.ReadWordCycles(0x020D1824);
            ctx.R0 = 0x0227AD78u;
            uint d30 = 0u; ctx.N = (int)d30 < 0; ctx.Z = d30 == 0; ctx.R1 = d30;
            Memory.Write32(ctx.R0 + 64, ctx.R5);
            // R4 no longer holds the argument by now, so the argument is reloaded from offset 4 of
            // the local block.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Cycles += CPUTiming.JumpCycles(34227344u, thumb: true);
            ctx.R14 = 34412571u; Recomp.PushActiveCall(34412570u); Funcs.FUN_020A4490(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34412570u)) return;
            fromSub_020A4490_2:
            // === BLOCK 0011
            Cycles += CPUTiming.FetchCycles(0x020D1800, 1, thumb: true);
            // R4 = 1 becomes the return value on both longer paths.
            ctx.R4 = 1u;
            loc_20D1870:
            // === BLOCK 0012
            Cycles += 1 + CPUTiming.FetchCycles(0x020D1800, 2, thumb: true) + CPUTiming.FetchCycles(0x020D1820, 1, thumb: true);
            uint s33 = ctx.R4, o33 = 0u; uint d33 = s33 + o33; ctx.N = (int)d33 < 0; ctx.Z = d33 == 0; ctx.C = d33 < s33; ctx.V = (int)((s33 ^ d33) & (o33 ^ d33)) < 0; ctx.R0 = d33;
            ctx.R13 = ctx.R13 + 16;
            {
                uint addr34 = ctx.R13;
                // R3 is reloaded from the slot saved at entry, so the caller gets its R3 back
                // unchanged.
                ctx.R3 = Memory.Read32(addr34);
                ctx.R4 = Memory.Read32(addr34 + 4);
                ctx.R5 = Memory.Read32(addr34 + 8);
                ctx.R6 = Memory.Read32(addr34 + 12);
                ctx.R7 = Memory.Read32(addr34 + 16);
                uint next34 = Memory.Read32(addr34 + 20);
                Cycles -= CPUTiming.SequentialSaving(addr34, 6, isWrite: false);
                ctx.R13 = addr34 + 24;
                Cycles += CPUTiming.JumpCycles(next34, (next34 & 1u) != 0u);
                if ((next34 & ~1u) != ret)
                    {
                    uint jtret37 = next34 & ~1u;
                    // A popped PC equal to one of the in-routine labels is followed with a goto
                    // rather than treated as an error.
                    switch (jtret37)
                        {
                        case 34412468u: goto loc_20D17E8;
                        case 34412558u: goto loc_20D186C;
                        case 34412572u: goto loc_20D1870;
                    }
                    // Other targets from 0x020D178E up to 162 bytes past it throw, and lower
                    // addresses wrap to large unsigned values and go to IndirectJump.
                    if ((next34 & ~1u) - 34412430u < 162u)
                        {
                        throw Recomp.JumpError("FUN_020D178C", 34412576u, next34);
                    }
                    else
                        {
                        uint jtret38 = ctx.R14;
                        Recomp.IndirectJump(ctx, next34);
                        Recomp.TailJump(ctx, jtret38, ret);
                    }
                }
                // Copies bit 0 of the popped PC into the CPSR T bit, as the exit of FUN_020D1760
                // does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((next34 & 1u) << 5), 0xFF);
            }
        }

    }
}
