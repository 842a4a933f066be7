using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
// Auto-generated ARM7: FUN_03803E00 @ 0x3803E00
// This code is automatically generated. Do not edit manually.
namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
    /// <summary>ARM7 function at 0x3803E00 (called from 5)</summary>
        public static void FUN_03803E00(RecompContext ctx) {
            Recomp.NoteEntry(0x3803E00);
            var __entryTarget = ctx.R14 & ~(uint)1;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x3803E1E)) {
                Scheduler.Cycles += 36;
                Recomp.NoteBlock(ctx, 0x3803E00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E00);
                var __stackReg0 = ctx.R13;
                var __spillAddress1 = __stackReg0 - 24;
                Memory.Write32(__spillAddress1, ctx.R3);
                Memory.Write32(__spillAddress1 + 4, ctx.R4);
                Memory.Write32(__spillAddress1 + 8, ctx.R5);
                Memory.Write32(__spillAddress1 + 12, ctx.R6);
                Memory.Write32(__spillAddress1 + 16, ctx.R7);
                Memory.Write32(__spillAddress1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__spillAddress1, 6);
                ctx.R13 = __stackReg0 - 24;
                ctx.R13 -= 16;
                ctx.R5 = ctx.R2;
                ctx.R2 = Loads.Word(0x3803EB0);
                ctx.R7 = Loads.Word(0x3803EB4);
                ctx.R2 = Loads.Word(ctx.R2);
                Memory.Write32(ctx.R13, ctx.R3);
                ctx.R2 = Loads.Word(ctx.R2 + 4);
                ctx.R6 = (uint)((int)1);
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R2 = ctx.R2 << 24;
                ctx.R2 = ctx.R2 >> 24;
                var __lhsCMP2 = ctx.R2;
                var __rhsCMP2 = 255;
                var __resultCMP2 = __lhsCMP2 - __rhsCMP2;
                ctx.Z = ((uint)__resultCMP2 == 0);
                if (ctx.Z) {
                Scheduler.Cycles += 4;
                } else {
                Scheduler.Cycles += 2;
                ctx.R6 = (uint)((int)0);
                }
            }
            Scheduler.Cycles += 30;
            Memory.Write32(ctx.R7 + 4, ctx.R0);
            ctx.R4 = Loads.Word(0x3803EB8);
            ctx.R0 = Loads.Word(0x3803EBC);
            Memory.Write32(ctx.R7 + 8, ctx.R1);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 += 2;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(0x3803EBC);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            var __lhsCMP3 = ctx.R0;
            var __rhsCMP3 = 64u;
            var __resultCMP3 = __lhsCMP3 - __rhsCMP3;
            ctx.N = (((int)__resultCMP3) < 0);
            ctx.Z = ((uint)__resultCMP3 == 0);
            ctx.C = (__lhsCMP3 >= __rhsCMP3);
            ctx.V = (((int)((__lhsCMP3 ^ __rhsCMP3) & (__lhsCMP3 ^ __resultCMP3))) < 0);
            ctx.R0 = __resultCMP3;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += 4;
            var __tailReturnAddress = ctx.R14;
            Funcs.FUN_03803E96(ctx);
            Recomp.TailJump(ctx, __tailReturnAddress, __entryTarget);
        }
        /// <summary>static_1_03803E36 @ 0x3803E36</summary>
        public static void static_1_03803E36(RecompContext ctx) {
            Recomp.NoteEntry(0x3803E36);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x3803E46)) goto __Resume_3803E46;
                if (Recomp.TakePendingResume(0x3803E4C)) goto __Resume_3803E4C;
                if (Recomp.TakePendingResume(0x3803E58)) goto __Resume_3803E58;
                if (Recomp.TakePendingResume(0x3803E6E)) goto __Resume_3803E6E;
                if (Recomp.TakePendingResume(0x3803E72)) goto __Resume_3803E72;
                if (Recomp.TakePendingResume(0x3803E84)) goto __Resume_3803E84;
                if (Recomp.TakePendingResume(0x3803E86)) goto __Resume_3803E86;
                if (Recomp.TakePendingResume(0x3803E94)) goto __Resume_3803E94;
            }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x3803E36);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E36);
            ctx.R0 = Loads.Word(0x3803EC0);
            ctx.R0 = Loads.Word(ctx.R0);
            var __lhsCMP4 = ctx.R0;
            var __rhsCMP4 = 0;
            var __resultCMP4 = __lhsCMP4 - __rhsCMP4;
            ctx.Z = ((uint)__resultCMP4 == 0);
            if (ctx.Z) {
            Scheduler.Cycles += 4;
            goto __Resume_3803E72;
            }
            Scheduler.Cycles += 4;
            var __lhsCMP5 = ctx.R6;
            var __rhsCMP5 = (uint)((int)0);
            var __resultCMP5 = __lhsCMP5 - __rhsCMP5;
            ctx.N = (((int)__resultCMP5) < 0);
            ctx.Z = ((uint)__resultCMP5 == 0);
            ctx.C = (__lhsCMP5 >= __rhsCMP5);
            ctx.V = (((int)((__lhsCMP5 ^ __rhsCMP5) & (__lhsCMP5 ^ __resultCMP5))) < 0);
            if (ctx.Z) {
            Scheduler.Cycles += 4;
            goto __Resume_3803E72;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803E47;
            Recomp.PushActiveCall(0x3803E46);
            Funcs.FUN_03803EC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803E46)) return;
            __Resume_3803E46:;
            Scheduler.Cycles += 8;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = (uint)((int)0x80);
            __Resume_3803E4C:;
            do {
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x3803E4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E4C);
            ctx.R1 = Loads.Halfword(ctx.R4);
            var __andResult6 = ((uint)ctx.R1 & (uint)ctx.R0);
            ctx.Z = (__andResult6 == 0);
            if (!ctx.Z) {
            Scheduler.Cycles += 4;
            } else {
            break;
            }
            } while (true);
            Scheduler.Cycles += 6;
            ctx.R0 = (uint)((int)0);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = (uint)((int)0x80);
            __Resume_3803E58:;
            do {
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x3803E58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E58);
            ctx.R1 = Loads.Halfword(ctx.R4);
            var __andResult7 = ((uint)ctx.R1 & (uint)ctx.R0);
            ctx.Z = (__andResult7 == 0);
            if (!ctx.Z) {
            Scheduler.Cycles += 4;
            } else {
            break;
            }
            } while (true);
            Scheduler.Cycles += 20;
            ctx.R1 = Loads.Halfword(ctx.R4 + 2);
            ctx.R0 = ctx.R13 + 12;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(0x3803EC0);
            ctx.N = (((int)0) < 0);
            ctx.Z = ((uint)((int)0) == 0);
            ctx.R0 = (uint)((int)0);
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803E6F;
            Recomp.PushActiveCall(0x3803E6E);
            Funcs.FUN_03803EC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803E6E)) return;
            __Resume_3803E6E:;
            Scheduler.Cycles += 6;
            ctx.R0 = Loads.Word(0x3803EBC);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            __Resume_3803E72:;
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Word(ctx.R7);
            var __addLhs8 = ctx.R0;
            var __addRhs8 = unchecked((uint)((int)-1));
            var __addResult8 = __addLhs8 + __addRhs8;
            ctx.Z = ((uint)__addResult8 == 0);
            ctx.R0 = __addResult8;
            Memory.Write32(ctx.R7, ctx.R0);
            if (!ctx.Z) {
            Scheduler.Cycles += 4;
            } else {
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(0x3803EC0);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            ctx.R0 = (uint)((int)1);
            Memory.Write32(ctx.R1, ctx.R0);
            }
            __Resume_3803E84:;
            Scheduler.Cycles += 2;
            ctx.R0 = (uint)((int)0x80);
            __Resume_3803E86:;
            do {
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x3803E86);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E86);
            ctx.R1 = Loads.Halfword(ctx.R4);
            var __andResult9 = ((uint)ctx.R1 & (uint)ctx.R0);
            ctx.Z = (__andResult9 == 0);
            if (!ctx.Z) {
            Scheduler.Cycles += 4;
            } else {
            break;
            }
            } while (true);
            Scheduler.Cycles += 10;
            ctx.R1 = Loads.Word(ctx.R13);
            var __addLhs10 = ctx.R7;
            var __addRhs10 = (uint)((int)0);
            var __addResult10 = __addLhs10 + __addRhs10;
            ctx.N = (((int)__addResult10) < 0);
            ctx.Z = ((uint)__addResult10 == 0);
            ctx.C = (__addResult10 < __addLhs10);
            ctx.V = (((int)((__addLhs10 ^ __addResult10) & (__addRhs10 ^ __addResult10))) < 0);
            ctx.R0 = __addResult10;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x3803E95;
            Recomp.PushActiveCall(0x3803E94);
            Funcs.FUN_037FB99C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x3803E94)) return;
            __Resume_3803E94:;
            Scheduler.Cycles += 2;
            var __rhsSUB11 = (uint)((int)1);
            var __lhsSUB11 = ctx.R5;
            var __resultSUB11 = __lhsSUB11 - __rhsSUB11;
            ctx.N = (((int)__resultSUB11) < 0);
            ctx.Z = ((uint)__resultSUB11 == 0);
            ctx.C = (__lhsSUB11 >= __rhsSUB11);
            ctx.V = (((int)((__lhsSUB11 ^ __rhsSUB11) & (__lhsSUB11 ^ __resultSUB11))) < 0);
            ctx.R5 = __resultSUB11;
            Funcs.FUN_03803E96(ctx);
        }
        /// <summary>FUN_03803E96 @ 0x3803E96</summary>
        public static void FUN_03803E96(RecompContext ctx) {
            Recomp.NoteEntry(0x3803E96);
            var __entryTarget = ctx.R14 & ~(uint)1;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x3803EA6)) {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x3803E96);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x3803E96);
                var __lhsCMP12 = ctx.R5;
                var __rhsCMP12 = (uint)((int)0);
                var __resultCMP12 = __lhsCMP12 - __rhsCMP12;
                ctx.N = (((int)__resultCMP12) < 0);
                ctx.Z = ((uint)__resultCMP12 == 0);
                ctx.C = (__lhsCMP12 >= __rhsCMP12);
                ctx.V = (((int)((__lhsCMP12 ^ __rhsCMP12) & (__lhsCMP12 ^ __resultCMP12))) < 0);
                if (!ctx.Z) {
                Scheduler.Cycles += 4;
                var __tailReturnAddress = ctx.R14;
                Funcs.static_1_03803E36(ctx);
                Recomp.TailJump(ctx, __tailReturnAddress, __entryTarget);
                return;
                }
                Scheduler.Cycles += 8;
                ctx.R0 = Loads.Word(ctx.R7);
                var __lhsCMP13 = ctx.R0;
                var __rhsCMP13 = (uint)((int)0);
                var __resultCMP13 = __lhsCMP13 - __rhsCMP13;
                ctx.N = (((int)__resultCMP13) < 0);
                ctx.Z = ((uint)__resultCMP13 == 0);
                ctx.C = (__lhsCMP13 >= __rhsCMP13);
                ctx.V = (((int)((__lhsCMP13 ^ __rhsCMP13) & (__lhsCMP13 ^ __resultCMP13))) < 0);
                if (!ctx.Z) {
                Scheduler.Cycles += 4;
                } else {
                Scheduler.Cycles += 8;
                ctx.R0 = Loads.Word(0x3803EB8);
                ctx.N = (((int)0) < 0);
                ctx.Z = ((uint)((int)0) == 0);
                ctx.R1 = (uint)((int)0);
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                }
            }
            __Resume_3803EA6:;
            Scheduler.Cycles += 12;
            ctx.R13 += 16;
            var __stackReg14 = ctx.R13;
            var __spillAddress15 = __stackReg14;
            ctx.R3 = Memory.Read32(__spillAddress15);
            ctx.R4 = Memory.Read32(__spillAddress15 + 4);
            ctx.R5 = Memory.Read32(__spillAddress15 + 8);
            ctx.R6 = Memory.Read32(__spillAddress15 + 12);
            ctx.R7 = Memory.Read32(__spillAddress15 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spillAddress15, 5);
            ctx.R13 = __stackReg14 + 20;
            var __stackReg16 = ctx.R13;
            var __spillAddress17 = __stackReg16;
            ctx.R3 = Memory.Read32(__spillAddress17);
            ctx.R13 = __stackReg16 + 4;
            var __target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~(uint)1) != __entryTarget) {
            if ((__target & ~(uint)1) == 0x3803EA6) goto __Resume_3803EA6;
            if ((__target & ~(uint)1) - 0x3803E98 < 22) {
            throw Recomp.JumpError("FUN_03803E96", 0x3803EAC, __target);
            }
            var __tailReturnAddress = ctx.R14;
            Recomp.IndirectJump(ctx, __target);
            Recomp.TailJump(ctx, __tailReturnAddress, __entryTarget);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~(uint)32) | ((ctx.R14 & 1u) << 5)), 0xFF);
        }
    }
}
