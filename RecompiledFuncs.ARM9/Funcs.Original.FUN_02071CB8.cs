using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using A = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071CB8(LibRecomp.RecompContext ctx) {
            NoteEntry(0x2071CB8);
            // Bit 0 only marks Thumb state. Clearing it gives the caller's return address, which
            // the exit path compares against the popped pc to tell an ordinary return from any
            // other jump.
            var funcType = ctx.R14 & ~1u;
            // Resume dispatch for calls that yielded mid-recompile.
            if (A.HasPendingResume) {
                if (A.TakePendingResume(0x2071CE0)) goto L_02071CE0;
                if (A.TakePendingResume(0x2071CF6)) goto L_02071CF6;
                if (A.TakePendingResume(0x2071D08)) goto L_02071D08;
                if (A.TakePendingResume(0x2071D10)) goto L_02071D10;
                if (A.TakePendingResume(0x2071D28)) goto L_02071D28;
                if (A.TakePendingResume(0x2071D3E)) goto L_02071D3E;
                if (A.TakePendingResume(0x2071D40)) goto L_02071D40;
                if (A.TakePendingResume(0x2071D48)) goto L_02071D48;
                if (A.TakePendingResume(0x2071D4E)) goto L_02071D4E;
            }
            Cycles += FetchCycles(0x2071CA0, 4, true) + FetchCycles(0x2071CC0, 4, true);
            A.NoteBlock(ctx, 0x2071CB8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2071CB8);
            // This emulates push {r4-r7, lr}: the lowest register goes at the lowest address, so
            // lr is saved 16 bytes above the new sp.
            var pushBase = (uint)ctx.R13;
            var pushAddr = pushBase - 20u;
            Memory.Write32(pushAddr + 0,  ctx.R4);
            Memory.Write32(pushAddr + 4,  ctx.R5);
            Memory.Write32(pushAddr + 8,  ctx.R6);
            Memory.Write32(pushAddr + 12, ctx.R7);
            Memory.Write32(pushAddr + 16, ctx.R14);
            Cycles -= SequentialSaving(pushAddr, 5, true);
            ctx.R13 = pushBase - 20;
            // This opens an 84-byte (0x54) frame. Below the saved registers it holds: sp+0 and
            // sp+4, zeroed before the FUN_0202EA00 call; sp+8, the inner count; sp+0xC, the
            // current table entry; sp+0x10, the outer count; and from sp+0x14, the buffer passed
            // to FUN_0200FBC4.
            ctx.R13 = (uint)((uint)ctx.R13 - 84);
            ctx.R5 = (uint)ctx.R0;
            // push   { r4, r5, r6, r7, lr }
            // sub    sp, sp, #0x54
            // mov    r5, r0
            // mov    r6, r1
            // ldrh   r0, [r0, #0x46]
            ctx.R0 = (uint)((uint)ctx.R0 + 70);
            // If the halfword at +0x46 is zero, the whole routine reduces to the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R6 = (uint)ctx.R1;
            // cmp    r0, #0
            uint cmpLeft = ctx.R0;
            uint cmpRight = 0u;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
            // beq    LAB_02071D4E
            if (ctx.Z) {
                Cycles += JumpCycles(0x02071D4E, true);
                goto L_02071D4E;
            }
            Cycles += FetchCycles(0x2071CC0, 4, true);
            // ldr    r0, [r5, #0x1c]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 28));
            // lsl    r0, r0, #0x1f
            ctx.R0 = (uint)((uint)ctx.R0 << 31);
            // lsr    r0, r0, #0x1f
            uint shifted = ctx.R0 >> 31;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            // For lsr #31 the carry is bit 30 of the input. After lsl #31 only bit 31 can be set,
            // so C always ends up clear here.
            ctx.C = (ctx.R0 & 0x40000000u) != 0u;
            // Together the two shifts isolate bit 0 of the word at +0x1C, and Z is set when it is
            // clear.
            ctx.R0 = shifted;
            // beq    LAB_02071D4E
            if (ctx.Z) {
                Cycles += JumpCycles(0x02071D4E, true);
                goto L_02071D4E;
            }
            Cycles += FetchCycles(0x2071CC0, 8, true);
            // ldrh   r2, [r5, #0x44]
            ctx.R2 = (uint)((uint)ctx.R5 + 68);
            ctx.R2 = Loads.Halfword(ctx.R2);
            // add    r7, sp, #0x14
            ctx.R7 = (uint)((uint)((uint)ctx.R13 + 20));
            // This charges the read of the literal pool word at 0x02071D54 that supplies the
            // constant below.
            Cycles += ReadWordCycles(0x02071D54);
            // ldr    r1, =0x02102067
            ctx.R1 = 34611303;
            // mov    r0, r7
            uint movSource = ctx.R7;
            uint movAddend = 0u;
            uint movResult = movSource + movAddend;
            ctx.N = (int)movResult < 0;
            ctx.Z = movResult == 0u;
            ctx.C = movResult < movSource;
            ctx.V = (int)((movSource ^ movResult) & (movAddend ^ movResult)) < 0;
            ctx.R0 = movResult;
            // bl     FUN_0200fbc4
            Cycles += JumpCycles(0x0200FBC4, true);
            // Setting bit 0 in the return address marks a Thumb return.
            ctx.R14 = 0x02071CE1;
            A.PushActiveCall(0x02071CE0);
            Funcs.FUN_0200FBC4(ctx);
            A.PopActiveCall();
            // While unwinding, the function returns unless this call site is the one to resume at.
            if (A.IsUnwinding && !A.TryResumeAt(0x02071CE0)) return;
        L_02071CE0:
            Cycles += FetchCycles(0x02071CE0, 11, true);
            // mov    r4, #0
            ctx.R4 = (uint)0;
            // str    r4, [sp]
            Memory.Write32((uint)((uint)ctx.R13 + 0), (uint)ctx.R4);
            // str    r4, [sp, #0x4]
            Memory.Write32((uint)((uint)ctx.R13 + 4), (uint)ctx.R4);
            // ldr    r3, [r5, #0x18]
            ctx.R3 = Loads.Word((uint)((uint)ctx.R5 + 24));
            // mov    r2, #0x82
            ctx.R2 = (uint)130;
            // mov    r0, r7
            ctx.R0 = (uint)ctx.R7;
            // mov    r1, r6
            ctx.R1 = (uint)ctx.R6;
            // lsl    r2, r2, #0xa
            ctx.R2 = (uint)((uint)ctx.R2 << 10);
            // add    r3, r3, #0x20
            uint addLeft = ctx.R3;
            uint addRight = 32u;
            uint addResult = addLeft + addRight;
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0u;
            ctx.C = addResult < addLeft;
            ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
            ctx.R3 = addResult;
            // bl     FUN_0202ea00
            Cycles += JumpCycles(0x0202EA00, true);
            ctx.R14 = 0x02071CF7;
            A.PushActiveCall(0x02071CF6);
            Funcs.FUN_0202EA00(ctx);
            A.PopActiveCall();
            if (A.IsUnwinding && !A.TryResumeAt(0x02071CF6)) return;
        L_02071CF6:
            Cycles += FetchCycles(0x2071CE0, 5, true) + FetchCycles(0x2071D00, 4, true);
            // str    r0, [r5, #0x24]
            Memory.Write32((uint)((uint)ctx.R5 + 36), (uint)ctx.R0);
            // ldrh   r2, [r0, #0xa]
            ctx.R2 = Loads.Halfword((uint)((uint)ctx.R0 + 10));
            Cycles += ReadWordCycles(0x2071D58);
            // ldr    r1, =0xffef
            ctx.R1 = (uint)65519;
            // and    r1, r2
            uint masked = ctx.R1 & ctx.R2;
            ctx.N = (int)masked < 0;
            ctx.Z = masked == 0u;
            ctx.R1 = masked;
            // strh   r1, [r0, #0xa]
            Memory.Write16((uint)((uint)ctx.R0 + 10), (ushort)ctx.R1);
            // ldr    r0, [r5, #0x28]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 40));
            // ldr    r1, [r5, #0x24]
            ctx.R1 = Loads.Word((uint)((uint)ctx.R5 + 36));
            // bl     FUN_0202f704
            Cycles += JumpCycles(0x0202F704, true);
            ctx.R14 = 0x02071D09;
            A.PushActiveCall(0x02071D08);
            Funcs.FUN_0202F704(ctx);
            A.PopActiveCall();
            if (A.IsUnwinding && !A.TryResumeAt(0x02071D08)) return;
        L_02071D08:
            Cycles += FetchCycles(0x2071D00, 4, true);
            // ldr    r0, [r5, #0x28]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 40));
            // ldr    r0, [r0]
            ctx.R0 = Loads.Word((uint)ctx.R0);
            // str    r0, [sp, #0x10]
            Memory.Write32((uint)((uint)ctx.R13 + 16), (uint)ctx.R0);
            // The outer count is tested before the first pass, so a count of zero runs no
            // iterations.
            Cycles += JumpCycles(0x02071D48, true);
            // b      LAB_02071D48
            goto L_02071D48;
        // This is the outer loop body. r4 indexes the pointer table at [r5+0x34], and the entry's
        // word at +4 becomes the inner count.
        L_02071D10:
            Cycles += FetchCycles(0x2071D00, 8, true) + FetchCycles(0x2071D20, 4, true);
            A.NoteBlock(ctx, 0x2071D10);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2071D10);
            // ldr    r1, [r5, #0x34]
            ctx.R1 = Loads.Word((uint)((uint)ctx.R5 + 52));
            // lsl    r0, r4, #0x2
            ctx.R0 = (uint)((uint)ctx.R4 << 2);
            // ldr    r0, [r1, r0]
            ctx.R0 = Loads.Word((uint)((uint)((uint)ctx.R1 + (uint)ctx.R0) + 0u));
            // mov    r7, r4
            ctx.R7 = (uint)ctx.R4;
            // str    r0, [sp, #0xc]
            Memory.Write32((uint)((uint)ctx.R13 + 12), (uint)ctx.R0);
            // ldr    r0, [r0, #0x4]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 4));
            // mov    r6, #0x1
            ctx.R6 = (uint)1;
            // str    r0, [sp, #0x8]
            Memory.Write32((uint)((uint)ctx.R13 + 8), (uint)ctx.R0);
            // mov    r0, #0x69
            ctx.R0 = (uint)105;
            // lsl    r0, r0, #0x2
            ctx.R0 = (uint)((uint)ctx.R0 << 2);
            // mul    r7, r0
            ctx.R7 = (uint)((uint)ctx.R7 * (uint)ctx.R0);
            Cycles += JumpCycles(0x02071D40, true);
            // b      LAB_02071D40
            goto L_02071D40;
        L_02071D28:
            Cycles += FetchCycles(0x2071D20, 11, true);
            A.NoteBlock(ctx, 0x2071D28);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x2071D28);
            // ldr    r0, [sp, #0xc]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R13 + 12));
            // ldr    r1, [r0, #0x8]
            ctx.R1 = Loads.Word((uint)((uint)ctx.R0 + 8));
            // mov    r0, #0x50
            ctx.R0 = (uint)80;
            // mul    r0, r6
            ctx.R0 = (uint)((uint)ctx.R6 * (uint)ctx.R0);
            // add    r0, r1, r0
            ctx.R0 = (uint)((uint)ctx.R1 + (uint)ctx.R0);
            // ldr    r1, [r5, #0x28]
            ctx.R1 = Loads.Word((uint)((uint)ctx.R5 + 40));
            // ldr    r0, [r0, #0x8]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 8));
            // add    r1, #0x4
            ctx.R1 = (uint)((uint)ctx.R1 + 4);
            // add    r1, r1, r7
            uint entryBase = ctx.R1;
            uint entryOffset = ctx.R7;
            uint entryAddr = entryBase + entryOffset;
            ctx.N = (int)entryAddr < 0;
            ctx.Z = entryAddr == 0u;
            ctx.C = entryAddr < entryBase;
            ctx.V = (int)((entryBase ^ entryAddr) & (entryOffset ^ entryAddr)) < 0;
            ctx.R1 = entryAddr;
            // bl     FUN_0202ffb0
            Cycles += JumpCycles(0x0202FFB0, true);
            ctx.R14 = 0x02071D3F;
            A.PushActiveCall(0x02071D3E);
            Funcs.FUN_0202FFB0(ctx);
            A.PopActiveCall();
            if (A.IsUnwinding && !A.TryResumeAt(0x02071D3E)) return;
        L_02071D3E:
            Cycles += FetchCycles(0x2071D20, 1, true);
            // add    r6, #0x1
            ctx.R6 = (uint)((uint)ctx.R6 + 1);
        L_02071D40:
            Cycles += FetchCycles(0x2071D40, 3, true);
            // ldr    r0, [sp, #0x8]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R13 + 8));
            // cmp    r6, r0
            ctx.C = ctx.R6 >= ctx.R0;
            // blo    LAB_02071D28
            if (!ctx.C) {
                Cycles += JumpCycles(0x02071D28, true);
                goto L_02071D28;
            }
            Cycles += FetchCycles(0x2071D40, 1, true);
            // add    r4, #0x1
            ctx.R4 = (uint)((uint)ctx.R4 + 1);
        L_02071D48:
            Cycles += FetchCycles(0x2071D40, 3, true);
            // ldr    r0, [sp, #0x10]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R13 + 16));
            // cmp    r4, r0
            uint loopLeft = ctx.R4;
            uint loopRight = ctx.R0;
            uint loopResult = loopLeft - loopRight;
            ctx.N = (int)loopResult < 0;
            ctx.Z = loopResult == 0u;
            ctx.C = loopLeft >= loopRight;
            ctx.V = (int)((loopLeft ^ loopRight) & (loopLeft ^ loopResult)) < 0;
            // blo    LAB_02071D10
            if (!ctx.C) {
                Cycles += JumpCycles(0x02071D10, true);
                goto L_02071D10;
            }
        L_02071D4E:
            Cycles += 1L + FetchCycles(0x2071D40, 2, true);
            // add    sp, sp, #0x54
            ctx.R13 = (uint)((uint)((uint)ctx.R13 + 84) & 4294967295u);
            var popBase = (uint)ctx.R13;
            var popAddr = popBase;
            ctx.R4 = Memory.Read32((uint)((uint)popAddr + 0));
            ctx.R5 = Memory.Read32((uint)((uint)popAddr + 4));
            ctx.R6 = Memory.Read32((uint)((uint)popAddr + 8));
            ctx.R7 = Memory.Read32((uint)((uint)popAddr + 12));
            var pcVal = Memory.Read32((uint)((uint)popAddr + 16));
            Cycles -= SequentialSaving(popAddr, 5, false);
            ctx.R13 = popBase + 20;
            Cycles += JumpCycles(pcVal, (pcVal & 1u) != 0u);
            // A pop back to the caller's return address needs no dispatch.
            if ((pcVal & ~1u) == funcType) goto L_02071d4e_epilog;
            // pop    { r4, r5, r6, r7, pc }
            switch (pcVal & ~1u) {
                case 0x02071D10: goto L_02071D10;
                case 0x02071D28: goto L_02071D28;
                case 0x02071D40: goto L_02071D40;
                case 0x02071D48: goto L_02071D48;
                case 0x02071D4E: goto L_02071D4E;
                default:
                    // A target inside this function that matches no known label cannot be resumed,
                    // so it is reported as a jump error.
                    if ((pcVal & ~1u) is >= 0x02071CBA and <= 0x02071D5B) throw A.JumpError("FUN_02071CB8", 0x02071D50, pcVal);
                    uint _indir_lr = (uint)ctx.R14;
                    // Any other target runs through the indirect-jump path, and control then
                    // tail-jumps back toward the saved return address.
                    A.IndirectJump(ctx, pcVal);
                    A.TailJump(ctx, _indir_lr, (uint)funcType);
                    break;
            }
        L_02071d4e_epilog:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcVal & 1u) << 5), 255);
            return;
        }
    }
}
