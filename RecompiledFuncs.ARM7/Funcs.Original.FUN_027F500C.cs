using System;
using System.Runtime.CompilerServices;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F500C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(41897996u);
            // push {r4, r5, r6, r7, r8, r9, r10, r11, lr}
            uint _pushProbeU32 = (ctx.R14 & 4294967294u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41898096u)) goto L0;
                if (Recomp.TakePendingResume(41898112u)) goto L1;
                if (Recomp.TakePendingResume(41898120u)) goto L2;
                if (Recomp.TakePendingResume(41898140u)) goto L3;
                if (Recomp.TakePendingResume(41898144u)) goto L4;
                if (Recomp.TakePendingResume(41898148u)) goto L5;
                if (Recomp.TakePendingResume(41898204u)) goto L6;
                if (Recomp.TakePendingResume(41898240u)) goto L7;
                if (Recomp.TakePendingResume(41898260u)) goto L8;
                if (Recomp.TakePendingResume(41898396u)) goto L9;
                if (Recomp.TakePendingResume(41898460u)) goto L10;
                if (Recomp.TakePendingResume(41898464u)) goto L11;
                if (Recomp.TakePendingResume(41898468u)) goto L12;
                if (Recomp.TakePendingResume(41898504u)) goto L13;
                if (Recomp.TakePendingResume(41898540u)) goto L14;
                if (Recomp.TakePendingResume(41898576u)) goto L15;
                if (Recomp.TakePendingResume(41898588u)) goto L16;
                if (Recomp.TakePendingResume(41898672u)) goto L17;
                if (Recomp.TakePendingResume(41898684u)) goto L18;
                if (Recomp.TakePendingResume(41898692u)) goto L19;
                if (Recomp.TakePendingResume(41898696u)) goto L20;
                if (Recomp.TakePendingResume(41898728u)) goto L21;
                if (Recomp.TakePendingResume(41898768u)) goto L22;
                if (Recomp.TakePendingResume(41898788u)) goto L23;
                if (Recomp.TakePendingResume(41898884u)) goto L24;
                if (Recomp.TakePendingResume(41898888u)) goto L25;
                if (Recomp.TakePendingResume(41898896u)) goto L26;
                if (Recomp.TakePendingResume(41898960u)) goto L27;
                if (Recomp.TakePendingResume(41898972u)) goto L28;
                if (Recomp.TakePendingResume(41899000u)) goto L29;
                if (Recomp.TakePendingResume(41899176u)) goto L30;
                if (Recomp.TakePendingResume(41899184u)) goto L31;
                if (Recomp.TakePendingResume(41899188u)) goto L32;
                if (Recomp.TakePendingResume(41899192u)) goto L33;
                if (Recomp.TakePendingResume(41899208u)) goto L34;
                if (Recomp.TakePendingResume(41899220u)) goto L35;
                if (Recomp.TakePendingResume(41899228u)) goto L36;
                if (Recomp.TakePendingResume(41899244u)) goto L37;
                if (Recomp.TakePendingResume(41899272u)) goto L38;
            }
            Scheduler.Cycles += 92L;
            Recomp.NoteBlock(ctx, 41897996u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41897996u);
            uint _origPushSp = ctx.R13;
            uint _addr = _origPushSp - 36;
            Memory.Write32(_addr + 0, ctx.R4); Memory.Write32(_addr + 4, ctx.R5); Memory.Write32(_addr + 8, ctx.R6); Memory.Write32(_addr + 12, ctx.R7); Memory.Write32(_addr + 16, ctx.R8); Memory.Write32(_addr + 20, ctx.R9); Memory.Write32(_addr + 24, ctx.R10); Memory.Write32(_addr + 28, ctx.R11); Memory.Write32(_addr + 32, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 9);
            ctx.R13 = _origPushSp - 36;
            ctx.R13 = ctx.R13 - 36;
            // ldr r7, [pc + #0x328]
            ctx.R7 = Loads.Word(41899284u);
            // ldr r1, [r7]
            ctx.R1 = Loads.Word(ctx.R7);
            // add r0, r1, #0x17c
            ctx.R0 = ctx.R1 + 380;
            // ldr r8, [r0, #0x6c]
            ctx.R8 = Loads.Word(ctx.R0 + 108);
            // str r0, [sp, #0xc]
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            // mvn r0, #0x0
            ctx.R0 = uint.MaxValue;
            // str r0, [sp, #0x10]
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // cmp r8, r0
            {
                uint ll = ctx.R8;
                uint lm = ctx.R0;
                uint ln = ll - lm;
                ctx.N = (int)ln < 0;
                ctx.Z = ln == 0u;
                ctx.C = ll >= lm;
                ctx.V = (int)((ll ^ lm) & (ll ^ ln)) < 0;
            }
            // beq #0x180
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L38;
            }
            Scheduler.Cycles += 18L;
            // add r0, r1, #0x300
            ctx.R0 = ctx.R1 + 768;
            // ldrh r0, [r0, #0x4c]
            ctx.R0 = Loads.Halfword(ctx.R0 + 76);
            // cmp r0, #0x40
            {
                uint lo = ctx.R0;
                uint lp = 64u;
                uint lq = lo - lp;
                ctx.N = (int)lq < 0;
                ctx.Z = lq == 0u;
                ctx.C = lo >= lp;
                ctx.V = (int)((lo ^ lp) & (lo ^ lq)) < 0;
            }
            // bne #0x16c
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 20L;
            // ldrh r1, [r8, #0x20]
            ctx.R1 = Loads.Halfword(ctx.R8 + 32);
            ctx.R0 = Loads.Word(41899288u);
            // cmp r1, r0
            {
                uint lr = ctx.R1;
                uint ls = ctx.R0;
                uint lt = lr - ls;
                ctx.N = (int)lt < 0;
                ctx.Z = lt == 0u;
                ctx.C = lr >= ls;
                ctx.V = (int)((lr ^ ls) & (lr ^ lt)) < 0;
            }
            // bhi #0x160
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 18L;
            // ldrh r4, [r8, #0x24]
            ctx.R4 = Loads.Halfword(ctx.R8 + 36);
            // add r0, sp, #0x14
            ctx.R0 = ctx.R13 + 20;
            // tst r4, #0x100
            {
                uint lu = ctx.R4 & 256u;
                ctx.N = (lu & 2147483648u) != 0u;
                ctx.Z = lu == 0u;
                ctx.C = (lu & 1u) != 0u;
            }
            // beq #0x16
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L1;
            }
            Scheduler.Cycles += 8L;
            // add r1, r8, #0x34
            ctx.R1 = ctx.R8 + 52;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898096u /* 0x027f546c */;
            Recomp.PushActiveCall(41898096u);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898096u))
            {
                return;
            }
            L0: ;
            Scheduler.Cycles += 8L;
            // tst r4, #0x200
            {
                uint lv = ctx.R4 & 512u;
                ctx.N = (lv & 2147483648u) != 0u;
                ctx.Z = lv == 0u;
                ctx.C = (lv & 1u) != 0u;
            }
            // bne #0x4c
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 8L;
            // add r0, sp, #0x1a
            ctx.R0 = ctx.R13 + 26;
            Scheduler.Cycles += 22L;
            goto L3;
            L1: ;
            Scheduler.Cycles += 8L;
            // add r1, r8, #0x28
            ctx.R1 = ctx.R8 + 40;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898120u /* 0x027f5488 */;
            Recomp.PushActiveCall(41898120u);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898120u))
            {
                return;
            }
            L2: ;
            Scheduler.Cycles += 12L;
            // tst r4, #0x200
            {
                uint lw = ctx.R4 & 512u;
                ctx.N = (lw & 2147483648u) != 0u;
                ctx.Z = lw == 0u;
                ctx.C = (lw & 1u) != 0u;
            }
            // add r0, sp, #0x1a
            ctx.R0 = ctx.R13 + 26;
            // beq #0xc
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 8L;
                // add r1, r8, #0x34
                ctx.R1 = ctx.R8 + 52;
                Scheduler.Cycles += 22L;
                goto L4;
            }
            L3: ;
            Scheduler.Cycles += 4L;
            // add r1, r8, #0x2e
            ctx.R1 = ctx.R8 + 46;
            L4: ;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898148u /* 0x027f54a4 */;
            Recomp.PushActiveCall(41898148u);
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898148u))
            {
                return;
            }
            L5: ;
            Scheduler.Cycles += 32L;
            // ldrh r0, [r8, #0x3a]
            ctx.R0 = Loads.Halfword(ctx.R8 + 58);
            // tst r4, #0x400
            {
                uint lx = ctx.R4 & 1024u;
                ctx.Z = lx == 0u;
            }
            // strh r0, [sp, #0x20]
            Memory.Write16(ctx.R13 + 32, (ushort)ctx.R0);
            // beq #0x46
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L20;
            }
            Scheduler.Cycles += 18L;
            // ldrh r0, [r8, #0x3a]
            ctx.R0 = Loads.Halfword(ctx.R8 + 58);
            // lsl r0, r0, #0x1c
            ctx.R0 = ctx.R0 << 28;
            // lsr r0, r0, #0x1c
            {
                uint ly = ctx.R0 >> 28;
                ctx.Z = ly == 0u;
                ctx.R0 = ly;
            }
            // bne #0x36
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L20;
            }
            Scheduler.Cycles += 26L;
            // ldr r0, [r7]
            ctx.R0 = Loads.Word(ctx.R7);
            // mvn r10, #0x0
            ctx.R10 = uint.MaxValue;
            // add r0, r0, #0xe8
            ctx.R0 = ctx.R0 + 232;
            // add r5, r0, #0x400
            ctx.R5 = ctx.R0 + 1024;
            // mov r4, #0x0
            ctx.R4 = 0u;
            Scheduler.Cycles += 22L;
            goto L12;
            L6: ;
            Scheduler.Cycles += 26L;
            Recomp.NoteBlock(ctx, 41898204u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41898204u);
            // mov r0, #0x18
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // mul r6, r4, r0
            {
                uint lz = ctx.R4 * ctx.R0;
                ctx.R6 = lz;
            }
            // ldrh r0, [r5, r6]
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R6);
            // add r9, r5, r6
            ctx.R9 = ctx.R5 + ctx.R6;
            // cmp r0, #0x0
            {
                uint ma = ctx.R0;
                uint mb = 0u;
                uint mc = ma - mb;
                ctx.N = (int)mc < 0;
                ctx.Z = mc == 0u;
                ctx.C = ma >= mb;
                ctx.V = (int)((ma ^ mb) & (ma ^ mc)) < 0;
            }
            // beq #0x16
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L10;
            }
            Scheduler.Cycles += 12L;
            // add r1, sp, #0x14
            ctx.R1 = ctx.R13 + 20;
            // add r0, r9, #0x4
            ctx.R0 = ctx.R9 + 4;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898240u /* 0x027f5540 */;
            Recomp.PushActiveCall(41898240u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898240u))
            {
                return;
            }
            L7: ;
            Scheduler.Cycles += 8L;
            // cmp r0, #0x0
            {
                uint md = ctx.R0;
                uint me = 0u;
                uint mf = md - me;
                ctx.N = (int)mf < 0;
                ctx.Z = mf == 0u;
                ctx.C = md >= me;
                ctx.V = (int)((md ^ me) & (md ^ mf)) < 0;
            }
            // beq #0x10
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L11;
            }
            Scheduler.Cycles += 12L;
            // add r1, sp, #0x1a
            ctx.R1 = ctx.R13 + 26;
            // add r0, r9, #0xa
            ctx.R0 = ctx.R9 + 10;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898260u /* 0x027f5554 */;
            Recomp.PushActiveCall(41898260u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898260u))
            {
                return;
            }
            L8: ;
            Scheduler.Cycles += 8L;
            // cmp r0, #0x0
            {
                uint mg = ctx.R0;
                ctx.Z = mg == 0u;
            }
            // beq #0x10
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L11;
            }
            Scheduler.Cycles += 32L;
            // ldrh r0, [sp, #0x20]
            ctx.R0 = Loads.Halfword(ctx.R13 + 32);
            // ldrh r1, [r9, #0x10]
            ctx.R1 = Loads.Halfword(ctx.R9 + 16);
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // lsr r2, r0, #0x14
            ctx.R2 = ctx.R0 >> 20;
            // lsl r0, r1, #0x10
            ctx.R0 = ctx.R1 << 16;
            // sub r0, r2, r0, lsr #20
            {
                uint mh = ctx.R2;
                uint mi = ctx.R0 >> 20;
                uint mj = mh - mi;
                ctx.Z = mj == 0u;
            }
            // bne #0x6
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L11;
            }
            Scheduler.Cycles += 34L;
            // ldrh r0, [r8, #0x18]
            ctx.R0 = Loads.Halfword(ctx.R8 + 24);
            // lsl r1, r1, #0x1c
            ctx.R1 = ctx.R1 << 28;
            // and r2, r0, #0xf0
            ctx.R2 = ctx.R0 & 240u;
            // lsr r0, r2, #0x1f
            ctx.R0 = (uint)((int)ctx.R2 >> 3);
            // add r0, r2, r0, lsr #28
            ctx.R0 = ctx.R2 + (ctx.R0 >> 28);
            // asr r4, r0, #0x4
            ctx.R4 = (uint)((int)ctx.R0 >> 4);
            // sub r0, r4, r1, lsr #28
            {
                uint mk = ctx.R4;
                uint ml = ctx.R1 >> 28;
                uint mm = mk - ml;
                ctx.N = (int)mm < 0;
                ctx.Z = mm == 0u;
                ctx.C = mk >= ml;
                ctx.V = (int)((mk ^ ml) & (mk ^ mm)) < 0;
                ctx.R0 = mm;
            }
            // beq #0x176
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 8L;
            {
                uint qa = ctx.R0 & 2147483648u;
                ctx.N = (int)qa < 0;
                ctx.Z = qa == 0u;
                ctx.C = true;
            }
            // bmi #0x16e
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 34L;
            // mov r0, r9
            ctx.R0 = ctx.R9;
            // ldr r5, [r0, #0x14]
            ctx.R5 = Loads.Word(ctx.R0 + 20);
            // ldrh r0, [r8, #0x20]
            ctx.R0 = Loads.Halfword(ctx.R8 + 32);
            // ldrh r3, [r5, #0x20]
            ctx.R3 = Loads.Halfword(ctx.R5 + 32);
            // sub r0, r0, r3
            ctx.R0 = ctx.R0 - ctx.R3;
            // sub r6, r0, #0x18
            {
                uint mn = ctx.R0;
                uint mo = 24u;
                uint mp = mn - mo;
                ctx.N = (int)mp < 0;
                ctx.Z = mp == 0u;
                ctx.C = mn >= mo;
                ctx.V = (int)((mn ^ mo) & (mn ^ mp)) < 0;
                ctx.R6 = mp;
            }
            // beq #0x14c
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 8L;
            {
                uint qb = ctx.R6 & 2147483648u;
                ctx.N = (int)qb < 0;
                ctx.Z = qb == 0u;
                ctx.C = true;
            }
            // bmi #0x144
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 24L;
            // mov r0, r8
            ctx.R0 = ctx.R8;
            // add r1, r5, #0x3c
            ctx.R1 = ctx.R5 + 60;
            // mov r2, r6
            ctx.R2 = ctx.R6;
            // add r0, r0, #0x3c
            ctx.R0 = ctx.R0 + 60;
            // add r1, r1, r3
            ctx.R1 = ctx.R1 + ctx.R3;
            // add r0, r0, r3
            ctx.R0 = ctx.R0 + ctx.R3;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898396u /* 0x027f55dc */;
            Recomp.PushActiveCall(41898396u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898396u))
            {
                return;
            }
            L9: ;
            Scheduler.Cycles += 114L;
            // ldrh r1, [r5, #0x20]
            ctx.R1 = Loads.Halfword(ctx.R5 + 32);
            // lsl r0, r6, #0x10
            ctx.R0 = ctx.R6 << 16;
            // add r0, r1, r0, lsr #16
            ctx.R0 = ctx.R1 + (ctx.R0 >> 16);
            // strh r0, [r5, #0x20]
            Memory.Write16(ctx.R5 + 32, (ushort)ctx.R0);
            // ldrh r1, [r9, #0x10]
            ctx.R1 = Loads.Halfword(ctx.R9 + 16);
            // lsl r0, r4, #0x10
            ctx.R0 = ctx.R4 << 16;
            // lsr r0, r0, #0x10
            ctx.R0 = ctx.R0 >> 16;
            // bic r1, r1, #0xf
            ctx.R1 = ctx.R1 & 4294967280u;
            // and r0, r0, #0xf
            ctx.R0 = ctx.R0 & 15u;
            // orr r0, r1, r0
            ctx.R0 = ctx.R1 | ctx.R0;
            // strh r0, [r9, #0x10]
            Memory.Write16(ctx.R9 + 16, (ushort)ctx.R0);
            // ldr r1, [r7]
            ctx.R1 = Loads.Word(ctx.R7);
            // ldr r0, [r1, #0x564]
            ctx.R0 = Loads.Word(ctx.R1 + 1380);
            // add r0, r0, r4
            ctx.R0 = ctx.R0 + ctx.R4;
            // str r0, [r1, #0x564]
            Memory.Write32(ctx.R1 + 1380, ctx.R0);
            Scheduler.Cycles += 22L;
            goto L36;
            L10: ;
            Scheduler.Cycles += 4L;
            // mov r10, r4
            ctx.R10 = ctx.R4;
            L11: ;
            Scheduler.Cycles += 4L;
            // add r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1;
            L12: ;
            Scheduler.Cycles += 8L;
            // cmp r4, #0x3
            {
                uint mq = ctx.R4;
                uint mr = 3u;
                ctx.C = mq >= mr;
            }
            // blo #-0x60
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto L6;
            }
            Scheduler.Cycles += 14L;
            // ldr r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // cmp r10, r0
            {
                uint ms = ctx.R10;
                uint mt = ctx.R0;
                uint mu = ms - mt;
                ctx.N = (int)mu < 0;
                ctx.Z = mu == 0u;
                ctx.C = ms >= mt;
                ctx.V = (int)((ms ^ mt) & (ms ^ mu)) < 0;
            }
            // beq #0x54
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 20L;
            // ldr r0, [r7]
            ctx.R0 = Loads.Word(ctx.R7);
            ctx.R1 = Loads.Word(41899292u);
            // add r0, r0, #0x188
            ctx.R0 = ctx.R0 + 392;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898504u /* 0x027f55a8 */;
            Recomp.PushActiveCall(41898504u);
            Funcs.FUN_037F87C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898504u))
            {
                return;
            }
            L13: ;
            Scheduler.Cycles += 8L;
            // movs r4, r0
            {
                uint mv = ctx.R0;
                ctx.N = (int)mv < 0;
                ctx.Z = mv == 0u;
                ctx.R4 = mv;
            }
            // beq #0x38
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L18;
            }
            Scheduler.Cycles += 28L;
            // mov r0, #0x18
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // mul r6, r10, r0
            {
                uint my = ctx.R10 * ctx.R0;
                ctx.R6 = my;
            }
            // add r9, r5, r6
            ctx.R9 = ctx.R5 + ctx.R6;
            // add r0, sp, #0x14
            ctx.R0 = ctx.R13 + 20;
            // add r1, r9, #0x4
            ctx.R1 = ctx.R9 + 4;
            // mov r2, #0x10
            ctx.R2 = 16u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898540u /* 0x027f556c */;
            Recomp.PushActiveCall(41898540u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898540u))
            {
                return;
            }
            L14: ;
            Scheduler.Cycles += 66L;
            // mov r0, #0x5
            ctx.R0 = 5u;
            // strh r0, [r5, r6]
            Memory.Write16(ctx.R5 + ctx.R6, (ushort)ctx.R0);
            // mov r0, r9
            ctx.R0 = ctx.R9;
            // str r4, [r0, #0x14]
            Memory.Write32(ctx.R0 + 20, ctx.R4);
            // ldrh r2, [r8, #0x20]
            ctx.R2 = Loads.Halfword(ctx.R8 + 32);
            // add r0, r8, #0x18
            ctx.R0 = ctx.R8 + 24;
            // add r1, r4, #0x18
            ctx.R1 = ctx.R4 + 24;
            // add r2, r2, #0xc
            ctx.R2 = ctx.R2 + 12;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898576u /* 0x027f5590 */;
            Recomp.PushActiveCall(41898576u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898576u))
            {
                return;
            }
            L15: ;
            Scheduler.Cycles += 16L;
            // ldr r0, [r7]
            ctx.R0 = Loads.Word(ctx.R7);
            // ldr r0, [r0, #0x30c]
            ctx.R0 = Loads.Word(ctx.R0 + 780);
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898588u /* 0x027f559c */;
            Recomp.PushActiveCall(41898588u);
            Funcs.FUN_027F5524(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898588u))
            {
                return;
            }
            L16: ;
            Scheduler.Cycles += 138L;
            // ldrh r1, [r4, #0x18]
            ctx.R1 = Loads.Halfword(ctx.R4 + 24);
            // ldrh r0, [r9, #0x10]
            ctx.R0 = Loads.Halfword(ctx.R9 + 16);
            // and r1, r1, #0xf0
            ctx.R1 = ctx.R1 & 240u;
            // bic r3, r0, #0xf
            ctx.R3 = ctx.R0 & 4294967280u;
            // lsr r0, r1, #0x1f
            ctx.R0 = (uint)((int)ctx.R1 >> 3);
            // add r0, r1, r0, lsr #28
            ctx.R0 = ctx.R1 + (ctx.R0 >> 28);
            // asr r1, r0, #0x4
            ctx.R1 = (uint)((int)ctx.R0 >> 4);
            // lsl r2, r1, #0x10
            ctx.R2 = ctx.R1 << 16;
            // lsr r2, r2, #0x10
            ctx.R2 = ctx.R2 >> 16;
            // and r2, r2, #0xf
            ctx.R2 = ctx.R2 & 15u;
            // orr r2, r3, r2
            ctx.R2 = ctx.R3 | ctx.R2;
            // strh r2, [r9, #0x10]
            Memory.Write16(ctx.R9 + 16, (ushort)ctx.R2);
            // ldr r3, [r7]
            ctx.R3 = Loads.Word(ctx.R7);
            // ldr r2, [r3, #0x564]
            ctx.R2 = Loads.Word(ctx.R3 + 1380);
            // add r0, r2, r0, asr #4
            ctx.R0 = ctx.R2 + (uint)((int)ctx.R0 >> 4);
            // str r0, [r3, #0x564]
            Memory.Write32(ctx.R3 + 1380, ctx.R0);
            // ldrh r0, [r8, #0x20]
            ctx.R0 = Loads.Halfword(ctx.R8 + 32);
            // sub r0, r0, #0x18
            ctx.R0 = ctx.R0 - 24;
            // strh r0, [r4, #0x20]
            Memory.Write16(ctx.R4 + 32, (ushort)ctx.R0);
            // ldrh r0, [r4, #0x20]
            ctx.R0 = Loads.Halfword(ctx.R4 + 32);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898672u /* 0x027f55f0 */;
            Recomp.PushActiveCall(41898672u);
            Funcs.FUN_037FB7B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898672u))
            {
                return;
            }
            L17: ;
            Scheduler.Cycles += 26L;
            // mov r1, r9
            ctx.R1 = ctx.R9;
            // strh r0, [r1, #0x2]
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            Scheduler.Cycles += 22L;
            goto L36;
            L18: ;
            Scheduler.Cycles += 8L;
            // mov r0, #0x4
            ctx.R0 = 4u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898692u /* 0x027f5604 */;
            Recomp.PushActiveCall(41898692u);
            Funcs.FUN_027EBBB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898692u))
            {
                return;
            }
            L19: ;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto L36;
            L20: ;
            Scheduler.Cycles += 50L;
            // ldr r6, [r7]
            ctx.R6 = Loads.Word(ctx.R7);
            // ldrh r1, [r8, #0x20]
            ctx.R1 = Loads.Halfword(ctx.R8 + 32);
            // add r0, r6, #0xe8
            ctx.R0 = ctx.R6 + 232;
            // sub r1, r1, #0x18
            ctx.R1 = ctx.R1 - 24;
            // strh r1, [r8, #0x20]
            Memory.Write16(ctx.R8 + 32, (ushort)ctx.R1);
            // add r4, r0, #0x400
            ctx.R4 = ctx.R0 + 1024;
            // mov r10, #0x0
            ctx.R10 = 0u;
            Scheduler.Cycles += 22L;
            goto L25;
            L21: ;
            Scheduler.Cycles += 44L;
            Recomp.NoteBlock(ctx, 41898728u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41898728u);
            // mov r0, #0x18
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // mul r0, r10, r0
            {
                uint mz = ctx.R10 * ctx.R0;
                ctx.R0 = mz;
            }
            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);
            // add r5, r4, r0
            ctx.R5 = ctx.R4 + ctx.R0;
            // ldrh r0, [r4, r0]
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R0);
            // cmp r0, #0x0
            {
                uint na = ctx.R0;
                uint nb = 0u;
                uint nc = na - nb;
                ctx.N = (int)nc < 0;
                ctx.Z = nc == 0u;
                ctx.C = na >= nb;
                ctx.V = (int)((na ^ nb) & (na ^ nc)) < 0;
            }
            // beq #0x16
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L24;
            }
            Scheduler.Cycles += 12L;
            // add r0, r5, #0x4
            ctx.R0 = ctx.R5 + 4;
            // add r1, sp, #0x14
            ctx.R1 = ctx.R13 + 20;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898768u /* 0x027f5650 */;
            Recomp.PushActiveCall(41898768u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898768u))
            {
                return;
            }
            L22: ;
            Scheduler.Cycles += 8L;
            // cmp r0, #0x0
            {
                uint nd = ctx.R0;
                uint ne = 0u;
                uint nf = nd - ne;
                ctx.N = (int)nf < 0;
                ctx.Z = nf == 0u;
                ctx.C = nd >= ne;
                ctx.V = (int)((nd ^ ne) & (nd ^ nf)) < 0;
            }
            // beq #0x18
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L24;
            }
            Scheduler.Cycles += 12L;
            // add r0, r5, #0xa
            ctx.R0 = ctx.R5 + 10;
            // add r1, sp, #0x1a
            ctx.R1 = ctx.R13 + 26;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41898788u /* 0x027f5664 */;
            Recomp.PushActiveCall(41898788u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898788u))
            {
                return;
            }
            L23: ;
            Scheduler.Cycles += 8L;
            // cmp r0, #0x0
            {
                uint ng = ctx.R0;
                ctx.Z = ng == 0u;
            }
            // beq #0x46
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 32L;
                // ldrh r0, [r5, #0x10]
                ctx.R0 = Loads.Halfword(ctx.R5 + 16);
                // ldrh r2, [sp, #0x20]
                ctx.R2 = Loads.Halfword(ctx.R13 + 32);
                // lsl r0, r0, #0x10
                ctx.R0 = ctx.R0 << 16;
                // lsl r1, r2, #0x10
                ctx.R1 = ctx.R2 << 16;
                // lsr r1, r1, #0x14
                ctx.R1 = ctx.R1 >> 20;
                // sub r0, r1, r0, lsr #20
                {
                    uint nh = ctx.R1;
                    uint ni = ctx.R0 >> 20;
                    uint nj = nh - ni;
                    ctx.Z = nj == 0u;
                    ctx.V = (int)((nh ^ ni) & (nh ^ nj)) < 0;
                }
                // bne #0x16
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                }
                else
                {
                    Scheduler.Cycles += 28L;
                    // ldr r0, [sp]
                    ctx.R0 = Loads.Word(ctx.R13);
                    // add r1, r4, r0
                    ctx.R1 = ctx.R4 + ctx.R0;
                    // ldrh r0, [r1, #0x10]
                    ctx.R0 = Loads.Halfword(ctx.R1 + 16);
                    // sub r11, r0, r2
                    ctx.R11 = ctx.R0 - ctx.R2;
                    {
                        uint qc = ctx.R11 & 2147483648u;
                        ctx.N = (int)qc < 0;
                        ctx.Z = qc == 0u;
                        ctx.C = true;
                    }
                    // bmi #0x12e
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        goto L36;
                    }
                    Scheduler.Cycles += 42L;
                    // ldrh r0, [r1, #0x2]
                    ctx.R0 = Loads.Halfword(ctx.R1 + 2);
                    // ldrh r1, [r8, #0x20]
                    ctx.R1 = Loads.Halfword(ctx.R8 + 32);
                    Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                    // mul r0, r11, r0
                    {
                        uint nn = ctx.R11 * ctx.R0;
                        ctx.R0 = nn;
                    }
                    // str r0, [sp, #0x8]
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    // cmp r1, r0
                    {
                        uint nk = ctx.R1;
                        uint nl = ctx.R0;
                        uint nm = nk - nl;
                        ctx.N = (int)nm < 0;
                        ctx.Z = nm == 0u;
                        ctx.C = nk >= nl;
                        ctx.V = (int)((nk ^ nl) & (nk ^ nm)) < 0;
                        ctx.R9 = nm;
                    }
                    // beq #0x114
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        goto L36;
                    }
                    Scheduler.Cycles += 8L;
                    {
                        uint qd = ctx.R9 & 2147483648u;
                        ctx.N = (int)qd < 0;
                        ctx.Z = qd == 0u;
                        ctx.C = true;
                    }
                    // bpl #0xc
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 22L;
                        goto L26;
                    }
                    Scheduler.Cycles += 4L;
                    Scheduler.Cycles += 22L;
                    goto L36;
                }
            }
            L24: ;
            Scheduler.Cycles += 4L;
            // add r10, r10, #0x1
            ctx.R10 = ctx.R10 + 1;
            L25: ;
            Scheduler.Cycles += 8L;
            // cmp r10, #0x3
            {
                uint no = ctx.R10;
                uint np = 3u;
                ctx.C = no >= np;
            }
            // blo #-0xc0
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto L21;
            }
            L26: ;
            Scheduler.Cycles += 8L;
            // cmp r10, #0x3
            {
                uint nq = ctx.R10;
                uint nr = 3u;
                uint ns = nq - nr;
                ctx.N = (int)ns < 0;
                ctx.Z = ns == 0u;
                ctx.C = nq >= nr;
                ctx.V = (int)((nq ^ nr) & (nq ^ ns)) < 0;
            }
            // beq #0xd8
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 64L;
            // mov r0, #0x18
            ctx.R0 = 24u;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // mul r5, r10, r0
            {
                uint nt = ctx.R10 * ctx.R0;
                ctx.R5 = nt;
            }
            // add r0, r4, r5
            ctx.R0 = ctx.R4 + ctx.R5;
            // ldr r0, [r0, #0x14]
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            ctx.R2 = Loads.Word(41899296u);
            // add r10, r0, #0x10
            ctx.R10 = ctx.R0 + 16;
            // ldrh r1, [r10, #0x10]
            ctx.R1 = Loads.Halfword(ctx.R10 + 16);
            // add r0, r1, r9
            ctx.R0 = ctx.R1 + ctx.R9;
            // str r0, [sp, #0x4]
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // cmp r0, r2
            {
                uint nu = ctx.R0;
                uint nv = ctx.R2;
                uint nw = nu - nv;
                ctx.N = (int)nw < 0;
                ctx.Z = nw == 0u;
                ctx.C = nu >= nv;
                ctx.V = (int)((nu ^ nv) & (nu ^ nw)) < 0;
            }
            // bls #0x14
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L28;
            }
            Scheduler.Cycles += 12L;
            // add r0, r6, #0x188
            ctx.R0 = ctx.R6 + 392;
            // sub r1, r10, #0x10
            ctx.R1 = ctx.R10 - 16;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41898960u /* 0x027f5710 */;
            Recomp.PushActiveCall(41898960u);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898960u))
            {
                return;
            }
            L27: ;
            Scheduler.Cycles += 26L;
            // mov r0, #0x0
            ctx.R0 = 0u;
            // strh r0, [r4, r5]
            Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += 22L;
            goto L36;
            L28: ;
            Scheduler.Cycles += 30L;
            // ldr r0, [sp, #0x8]
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // add r2, r8, #0x3c
            ctx.R2 = ctx.R8 + 60;
            // add r0, r2, r0
            ctx.R0 = ctx.R2 + ctx.R0;
            // add r2, r10, #0x2c
            ctx.R2 = ctx.R10 + 44;
            // add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;
            // add r2, r9, #0x1
            ctx.R2 = ctx.R9 + 1;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899000u /* 0x027f5778 */;
            Recomp.PushActiveCall(41899000u);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899000u))
            {
                return;
            }
            L29: ;
            Scheduler.Cycles += 158L;
            // ldr r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // add r1, r4, r5
            ctx.R1 = ctx.R4 + ctx.R5;
            // strh r0, [r10, #0x10]
            Memory.Write16(ctx.R10 + 16, (ushort)ctx.R0);
            // ldrh r2, [r8, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R8 + 24);
            // ldrh r0, [r1, #0x10]
            ctx.R0 = Loads.Halfword(ctx.R1 + 16);
            // and r3, r2, #0xf0
            ctx.R3 = ctx.R2 & 240u;
            // lsr r2, r3, #0x1f
            ctx.R2 = (uint)((int)ctx.R3 >> 3);
            // add r2, r3, r2, lsr #28
            ctx.R2 = ctx.R3 + (ctx.R2 >> 28);
            // asr r3, r2, #0x4
            ctx.R3 = (uint)((int)ctx.R2 >> 4);
            // sub r3, r3, r11
            ctx.R3 = ctx.R3 - ctx.R11;
            // lsl r3, r3, #0x10
            ctx.R3 = ctx.R3 << 16;
            // lsl r4, r0, #0x1c
            ctx.R4 = ctx.R0 << 28;
            // lsr r3, r3, #0x10
            ctx.R3 = ctx.R3 >> 16;
            // add r3, r3, r4, lsr #28
            ctx.R3 = ctx.R3 + (ctx.R4 >> 28);
            // lsl r3, r3, #0x10
            ctx.R3 = ctx.R3 << 16;
            // lsr r3, r3, #0x10
            ctx.R3 = ctx.R3 >> 16;
            // bic r4, r0, #0xf
            ctx.R4 = ctx.R0 & 4294967280u;
            // and r0, r3, #0xf
            ctx.R0 = ctx.R3 & 15u;
            // orr r0, r4, r0
            ctx.R0 = ctx.R4 | ctx.R0;
            // strh r0, [r1, #0x10]
            Memory.Write16(ctx.R1 + 16, (ushort)ctx.R0);
            // ldr r3, [r7]
            ctx.R3 = Loads.Word(ctx.R7);
            // ldr r0, [r3, #0x564]
            ctx.R0 = Loads.Word(ctx.R3 + 1380);
            // add r0, r0, r2, asr #4
            ctx.R0 = ctx.R0 + (uint)((int)ctx.R2 >> 4);
            // str r0, [r3, #0x564]
            Memory.Write32(ctx.R3 + 1380, ctx.R0);
            // ldrh r0, [r8, #0x18]
            ctx.R0 = Loads.Halfword(ctx.R8 + 24);
            // tst r0, #0x100
            {
                uint vo = ctx.R0 & 256u;
                ctx.N = (vo & 2147483648u) != 0u;
                ctx.Z = vo == 0u;
                ctx.C = (vo & 1u) != 0u;
            }
            // bne #0x5a
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L36;
            }
            Scheduler.Cycles += 96L;
            // mov r0, #0x0
            ctx.R0 = 0u;
            // strh r0, [r1, #0x0]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // ldrh r0, [r10, #0x8]
            ctx.R0 = Loads.Halfword(ctx.R10 + 8);
            // bic r0, r0, #0xff0
            ctx.R0 = ctx.R0 & 4294967055u;
            // add r0, r0, #0x10
            ctx.R0 = ctx.R0 + 16u;
            // strh r0, [r10, #0x8]
            Memory.Write16(ctx.R10 + 8, (ushort)ctx.R0);
            // ldrh r0, [r10, #0x10]
            ctx.R0 = Loads.Halfword(ctx.R10 + 16);
            // add r0, r0, #0x18
            ctx.R0 = ctx.R0 + 24;
            // strh r0, [r10, #0x10]
            Memory.Write16(ctx.R10 + 16, (ushort)ctx.R0);
            // ldrh r0, [r10, #0x8]
            ctx.R0 = Loads.Halfword(ctx.R10 + 8);
            // and r0, r0, #0xf
            {
                uint vp = ctx.R0 & 15u;
                ctx.N = (vp & 2147483648u) != 0u;
                ctx.Z = vp == 0u;
                ctx.R0 = vp;
            }
            // beq #0x26
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L33;
            }
            Scheduler.Cycles += 12L;
            // cmp r0, #0x8
            {
                uint vq = ctx.R0;
                uint vr = 8u;
                uint vs = vq - vr;
                ctx.N = (int)vs < 0;
                ctx.Z = vs == 0u;
                ctx.C = vq >= vr;
                ctx.V = (int)((vq ^ vr) & (vq ^ vs)) < 0;
            }
            // add r0, r6, #0x188
            ctx.R0 = ctx.R6 + 392;
            // bne #0x16
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L35;
            }
            Scheduler.Cycles += 12L;
            // add r1, r6, #0x1c4
            ctx.R1 = ctx.R6 + 452;
            // sub r2, r10, #0x10
            ctx.R2 = ctx.R10 - 16;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899176u /* 0x027f5828 */;
            Recomp.PushActiveCall(41899176u);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899176u))
            {
                return;
            }
            L30: ;
            Scheduler.Cycles += 8L;
            // mov r0, #0x2
            ctx.R0 = 2u;
            // mov r1, #0x6
            ctx.R1 = 6u;
            L31: ;
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 41899184u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41899184u);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899188u /* 0x027f58f4 */;
            Recomp.PushActiveCall(41899188u);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899188u))
            {
                return;
            }
            L32: ;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto L36;
            L33: ;
            Scheduler.Cycles += 16L;
            // add r0, r6, #0x188
            ctx.R0 = ctx.R6 + 392;
            // add r1, r6, #0x1dc
            ctx.R1 = ctx.R6 + 476;
            // sub r2, r10, #0x10
            ctx.R2 = ctx.R10 - 16;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899208u /* 0x027f5808 */;
            Recomp.PushActiveCall(41899208u);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899208u))
            {
                return;
            }
            L34: ;
            Scheduler.Cycles += 12L;
            // mov r0, #0x1
            ctx.R0 = 1u;
            // mov r1, #0x7
            ctx.R1 = 7u;
            Scheduler.Cycles += 22L;
            goto L31;
            L35: ;
            Scheduler.Cycles += 8L;
            // sub r1, r10, #0x10
            ctx.R1 = ctx.R10 - 16;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899228u /* 0x027f581c */;
            Recomp.PushActiveCall(41899228u);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899228u))
            {
                return;
            }
            L36: ;
            Scheduler.Cycles += 18L;
            // ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // mov r1, r8
            ctx.R1 = ctx.R8;
            // add r0, r0, #0x6c
            ctx.R0 = ctx.R0 + 108;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41899244u /* 0x027f582c */;
            Recomp.PushActiveCall(41899244u);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899244u))
            {
                return;
            }
            L37: ;
            Scheduler.Cycles += 20L;
            // ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // ldrh r0, [r0, #0x74]
            ctx.R0 = Loads.Halfword(ctx.R0 + 116);
            // cmp r0, #0x0
            {
                uint vt = ctx.R0;
                uint vu = 0u;
                uint vv = vt - vu;
                ctx.N = (int)vv < 0;
                ctx.Z = vv == 0u;
                ctx.C = vt >= vu;
                ctx.V = (int)((vt ^ vu) & (vt ^ vv)) < 0;
            }
            // beq #0x16
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 12L;
                // mov r0, #0x2
                ctx.R0 = 2u;
                // mov r1, #0x9
                ctx.R1 = 9u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41899272u /* 0x027f5888 */;
                Recomp.PushActiveCall(41899272u);
                Funcs.FUN_037F84F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899272u))
                {
                    return;
                }
            }
            L38: ;
            Scheduler.Cycles += 14L;
            // add sp, sp, #0x24
            ctx.R13 = ctx.R13 + 36;
            // pop {r4, r5, r6, r7, r8, r9, r10, r11, pc}
            uint _retSp = ctx.R13;
            uint _addr2 = _retSp; ctx.R4 = Memory.Read32(_addr2 + 0); ctx.R5 = Memory.Read32(_addr2 + 4); ctx.R6 = Memory.Read32(_addr2 + 8); ctx.R7 = Memory.Read32(_addr2 + 12); ctx.R8 = Memory.Read32(_addr2 + 16); ctx.R9 = Memory.Read32(_addr2 + 20); ctx.R10 = Memory.Read32(_addr2 + 24); ctx.R11 = Memory.Read32(_addr2 + 28); ctx.R14 = Memory.Read32(_addr2 + 32); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 9);
            ctx.R13 = _retSp + 36;
            uint _pc = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0u);
            if ((_pc & ~1u) == _pushProbeU32) goto L39;

                    switch (_pc & ~1u)
                    {
                        case 41898112u: goto L1;
                        case 41898140u: goto L3;
                        case 41898144u: goto L4;
                        case 41898204u: goto L6;
                        case 41898460u: goto L10;
                        case 41898464u: goto L11;
                        case 41898468u: goto L12;
                        case 41898684u: goto L18;
                        case 41898696u: goto L20;
                        case 41898728u: goto L21;
                        case 41898884u: goto L24;
                        case 41898888u: goto L25;
                        case 41898896u: goto L26;
                        case 41898972u: goto L28;
                        case 41899184u: goto L31;
                        case 41899192u: goto L33;
                        case 41899220u: goto L35;
                        case 41899228u: goto L36;
                        case 41899272u: goto L38;
                    }
            if((_pc & ~1u) >= 41897998u && (_pc & ~1u) < 41899284u) throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F500C", 41899280u, _pc);
            uint indirectIL = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, _pc);
            LibRecomp.ARM7.Recomp.TailJump(ctx, indirectIL, _pushProbeU32);
            L39: ;
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 255);

        }
    }
}
