using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

// Function: FUN_0209a46c @ 0x0209a46c (64 bytes) [Purity: Unknown]
// Calls: FUN_020185e8
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Adds r1 to the level at +0x54 and clamps it to 4..255. It writes level &lt;&lt; 4 as a
        /// halfword at +0x50 and stores FUN_020185e8(255 - level, 23) + 5 at +0x58. If the byte at
        /// +0x18 is 0, +0x58 is forced to 12.
        /// </summary>
        public static void FUN_0209A46C(RecompContext ctx) {
            Recomp.NoteEntry(34186348u);
            uint returnAddress = ctx.R14 & ~1u;
            // Resume keys that are not call return addresses have no matching entry in this body.
            // When pending, they fall through to a normal start.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(34186366u)) goto L_0209a47e; if (Recomp.TakePendingResume(34186372u)) goto L_0209a494; if (Recomp.TakePendingResume(34186374u)) goto L_0209a49a; if (Recomp.TakePendingResume(34186394u)) goto L_0209a4aa; if (Recomp.TakePendingResume(34186408u)) goto L_0209a4ac; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34186336u, 7, true);
            Recomp.NoteBlock(ctx, 34186348u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34186348u);
            // 0209a46c    push {r4,lr}             ; save callee regs + lr
            uint sp0209a46c = ctx.R13;
            uint ea0209a46c = sp0209a46c - 8;
            Memory.Write32(ea0209a46c, ctx.R4);
            Memory.Write32(ea0209a46c + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a46c, 2, true);
            ctx.R13 = sp0209a46c - 8;
            // 0209a46e    mov r4, r0               ; r4 = r0
            ctx.R4 = ctx.R0;
            // 0209a470    ldr r0, [r4, #0x54]      ; r0 = mem[r4 + #0x54]
            ctx.R0 = Loads.Word(ctx.R4 + 84);
            // 0209a472    add r0, r0, r1           ; r0 = r0 + r1
            ctx.R0 = ctx.R0 + ctx.R1;
            // 0209a474    str r0, [r4, #0x54]      ; mem[r4 + #0x54] = r0
            Memory.Write32(ctx.R4 + 84, ctx.R0);
            // 0209a476    cmp r0, #4               ; set flags from r0 - #4
            uint ltmp0209a476_0 = ctx.R0;
            uint ltmp0209a476_1 = 4;
            uint ltmp0209a476_r = ltmp0209a476_0 - ltmp0209a476_1;
            ctx.N = (int)ltmp0209a476_r < 0;
            // bge tests only N == V, so Z and C are not computed here.
            ctx.V = ((ltmp0209a476_0 ^ ltmp0209a476_1) & (ltmp0209a476_0 ^ ltmp0209a476_r)) >> 31 != 0;
            // 0209a478    bge #0x47e               ; branch if greater or equal
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34186366u, true);
                goto L_0209a47e;
            }
            // 0209a47a    mov r0, #4               ; r0 = #4
            Scheduler.Cycles += CPUTiming.FetchCycles(34186336u, 2, true);
            ctx.R0 = 4;
            // 0209a47c    b #0x484                 ; branch
            Scheduler.Cycles += CPUTiming.JumpCycles(34186372u, true);
            goto L_0209a494;
        L_0209a47e:;
            // 0209a47e    cmp r0, #0xff            ; set flags from r0 - #0xff
            Scheduler.Cycles += CPUTiming.FetchCycles(34186336u, 1, true) + CPUTiming.FetchCycles(34186368u, 1, true);
            uint ltmp0209a480_0 = ctx.R0;
            uint ltmp0209a480_1 = 255;
            uint ltmp0209a480_r = ltmp0209a480_0 - ltmp0209a480_1;
            ctx.N = (int)ltmp0209a480_r < 0;
            ctx.Z = ltmp0209a480_r == 0;
            ctx.V = ((ltmp0209a480_0 ^ ltmp0209a480_1) & (ltmp0209a480_0 ^ ltmp0209a480_r)) >> 31 != 0;
            // 0209a480    ble #0x486               ; branch if less or equal
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34186374u, true);
                goto L_0209a49a;
            }
            // 0209a482    mov r0, #0xff            ; r0 = #0xff
            Scheduler.Cycles += CPUTiming.FetchCycles(34186368u, 1, true);
            ctx.R0 = 255;
        L_0209a494:;
            // 0209a484    str r0, [r4, #0x54]      ; mem[r4 + #0x54] = r0
            Scheduler.Cycles += CPUTiming.FetchCycles(34186368u, 1, true);
            Memory.Write32(ctx.R4 + 84, ctx.R0);
        L_0209a49a:;
            // 0209a486    ldr r1, [r4, #0x54]      ; r1 = mem[r4 + #0x54]
            Scheduler.Cycles += CPUTiming.FetchCycles(34186368u, 10, true);
            ctx.R1 = Loads.Word(ctx.R4 + 84);
            // 0209a488    mov r0, r4               ; r0 = r4
            ctx.R0 = ctx.R4;
            // 0209a48a    lsl r2, r1, #4           ; r2 = r1 << #4
            ctx.R2 = ctx.R1 << 4;
            // 0209a48c    add r0, #0x50            ; r0 = r0 + #0x50
            ctx.R0 = ctx.R0 + 80;
            // 0209a48e    strh r2, [r0]            ; mem[r0] = r2[0,16] (store halfword)
            Memory.Write16(ctx.R0, (ushort)ctx.R2);
            // 0209a490    mov r0, #0xff            ; r0 = #0xff
            ctx.R0 = 255;
            // 0209a492    sub r0, r0, r1           ; r0 = r0 - r1
            uint sub0209a490_0 = ctx.R0;
            uint sub0209a490_1 = ctx.R1;
            // 255 - level gives 0..251. A level of 255 passes 0, and a level of 4 passes 251.
            uint sub0209a490_r = sub0209a490_0 - sub0209a490_1;
            ctx.C = sub0209a490_0 >= sub0209a490_1;
            ctx.V = ((sub0209a490_0 ^ sub0209a490_1) & (sub0209a490_0 ^ sub0209a490_r)) >> 31 != 0;
            ctx.R0 = sub0209a490_r;
            // 0209a494    mov r1, #0x17            ; r1 = #0x17
            uint mov0209a492_r = 23;
            ctx.N = (int)mov0209a492_r < 0;
            ctx.Z = mov0209a492_r == 0;
            ctx.R1 = mov0209a492_r;
            // 0209a496    bl #FUN_020185e8         ; call FUN_020185e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x0209a49b;
            Recomp.PushActiveCall(34186394u); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186394u)) return;
        L_0209a4aa:;
            // 0209a49a    add r0, #5               ; r0 = r0 + #5
            Scheduler.Cycles += CPUTiming.FetchCycles(34186368u, 3, true) + CPUTiming.FetchCycles(34186400u, 2, true);
            ctx.R0 = ctx.R0 + 5;
            // 0209a49c    str r0, [r4, #0x58]      ; mem[r4 + #0x58] = r0
            Memory.Write32(ctx.R4 + 88, ctx.R0);
            // 0209a49e    ldrb r0, [r4, #0x18]     ; Load byte
            ctx.R0 = Memory.Read8(ctx.R4 + 24);
            // 0209a4a0    cmp r0, #0               ; set flags from r0 - #0
            uint ltmp0209a4a2_0 = ctx.R0;
            uint ltmp0209a4a2_1 = 0;
            uint ltmp0209a4a2_r = ltmp0209a4a2_0 - ltmp0209a4a2_1;
            ctx.N = (int)ltmp0209a4a2_r < 0;
            ctx.Z = ltmp0209a4a2_r == 0;
            ctx.C = ltmp0209a4a2_0 >= ltmp0209a4a2_1;
            ctx.V = ((ltmp0209a4a2_0 ^ ltmp0209a4a2_1) & (ltmp0209a4a2_0 ^ ltmp0209a4a2_r)) >> 31 != 0;
            // 0209a4a2    bne #0x4a8               ; branch if not equal
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34186408u, true);
                goto L_0209a4ac;
            }
            // 0209a4a4    mov r0, #0xc             ; r0 = #0xc
            Scheduler.Cycles += CPUTiming.FetchCycles(34186400u, 2, true);
            uint mov0209a4a4_r = 12;
            ctx.N = (int)mov0209a4a4_r < 0;
            ctx.Z = mov0209a4a4_r == 0;
            ctx.R0 = mov0209a4a4_r;
            // 0209a4a6    str r0, [r4, #0x58]      ; mem[r4 + #0x58] = r0
            Memory.Write32(ctx.R4 + 88, ctx.R0);
        L_0209a4ac:;
            // 0209a4a8    pop {r4,pc}              ; restore callee regs + return
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34186400u, 1, true);
            uint sp0209a4ac = ctx.R13;
            uint ea0209a4ac = sp0209a4ac;
            ctx.R4 = Memory.Read32(ea0209a4ac);
            uint ptmp0209a4ac = Memory.Read32(ea0209a4ac + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a4ac, 2, false);
            ctx.R13 = sp0209a4ac + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptmp0209a4ac, (ptmp0209a4ac & 1) != 0);
            if ((ptmp0209a4ac & ~1u) == returnAddress) goto L_Return;
            switch (ptmp0209a4ac & ~1u) {
                case 34186366u: goto L_0209a47e;
                case 34186372u: goto L_0209a494;
                case 34186374u: goto L_0209a49a;
                case 34186408u: goto L_0209a4ac;
                // Targets inside 0x0209A46E..0x0209A4A9 that match no label throw rather than
                // jump.
                default: if ((ptmp0209a4ac & ~1u) - 34186350u < 0x3C) throw Recomp.JumpError("FUN_0209A46C", 34186408u, ptmp0209a4ac); break;
            }
            uint ptmp0209a4ac_lr = ctx.R14;
            Recomp.IndirectJump(ctx, ptmp0209a4ac);
            Recomp.TailJump(ctx, ptmp0209a4ac_lr, returnAddress);
            L_Return: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ptmp0209a4ac & 1u) << 5), 255);
        }
    }
}
